/// <summary>
/// Implementers expose their tags as an array of strings through one method.
/// </summary>
public interface KGFITaggable {
	string[] GetTags();
}
