/*
 * Defines the terminal type entity and four known types: fixed, eggHouse, handheld and
 * printServer. Each is a Guid identifier paired with a code string.
 */
using System;

namespace Bralebex.Core.Entities;

public class TerminalType : BaseDbEntity {

	/// <summary>
	/// The Guid is static readonly because it cannot be const, while its paired code is const.
	/// </summary>
	public static readonly Guid FixedId = new("310D05B5-0217-45F5-BE41-1AD235537EA1");
	public const string FixedCode = "fixed";
	public static readonly Guid EggHouseId = new("56BAD1CD-1B3E-4741-9600-1C18CA391656");
	public const string EggHouseCode = "eggHouse";
	public static readonly Guid HandheldId = new("8156F882-E953-43E5-9F34-0F960B3F32C8");
	public const string HandheldCode = "handheld";
	public static readonly Guid PrintServerId = new("9AA0F7BE-B667-4340-A392-D1CA54C9A2F7");
	public const string PrintServerCode = "printServer";

	public string Name { get; set; } = string.Empty;
	public string Code { get; set; } = string.Empty;

}
