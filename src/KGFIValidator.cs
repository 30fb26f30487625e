/// <summary>
/// One method that validates the implementer and returns its findings as a KGFMessageList.
/// </summary>
public interface KGFIValidator {
	KGFMessageList Validate();
}
