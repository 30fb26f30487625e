/// <summary>
/// Implementers render their GUI and report an integer layer number alongside it.
/// </summary>
public interface KGFIGui2D {
	void RenderGUI();
	int GetLayer();
}
