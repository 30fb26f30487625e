/// <summary>
/// Contract for a control that renders itself and reports its name and visibility.
/// </summary>
public interface KGFIControl {
	void Render();
	string GetName();
	bool IsVisible();
}
