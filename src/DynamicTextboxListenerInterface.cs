/// <summary>
/// Receives which part of a DynamicTextBox was pushed: the box itself, OK or Cancel.
/// </summary>
public interface DynamicTextboxListenerInterface {
	void OnMessageHit();
	void OnOkHit();
	void OnCancelHit();
}
