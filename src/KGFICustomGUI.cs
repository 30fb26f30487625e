/*
 * Contract for a GUI piece that renders and supplies a name, a header name and an icon texture.
 */
using UnityEngine;

public interface KGFICustomGUI {
	string GetName();
	string GetHeaderName();
	Texture2D GetIcon();
	void Render();
}
