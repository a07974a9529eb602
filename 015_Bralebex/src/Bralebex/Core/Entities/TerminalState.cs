/*
 * Stores a terminal's state for a screen as a JSON string, with generic helpers that serialize a
 * typed object into State and read it back.
 */
using System.Text.Json;

namespace Bralebex.Core.Entities;

public class TerminalState : BaseDbEntity {

	public Guid? TerminalId { get; set; }
	public Guid? TerminalScreenId { get; set; }
	public Terminal? Terminal { get; set; }
	public TerminalScreen? TerminalScreen { get; set; }

	/// <summary>
	/// Returns a fresh T when State is blank, when the JSON is invalid, or when it deserializes to
	/// null.
	/// </summary>
	public T GetState<T>()
		where T : class, new() {

			if (string.IsNullOrWhiteSpace(State))
				return new T();
			try {
				var parsed = JsonSerializer.Deserialize<T>(State);
				return parsed ?? new T();
			} catch {
				return new T();
			}
		}

	public void SetState<T>(T typedState) {
		State = JsonSerializer.Serialize(typedState);
	}

	public string State { get; set; } = string.Empty;

}
