/// <summary>
/// A single method that draws inspector GUI for an object and is told whether that object is a
/// prefab.
/// </summary>
public interface KGFICustomInspectorGUI {
	void DrawInspectorGUI(object theObject, bool theIsPrefab);
}
