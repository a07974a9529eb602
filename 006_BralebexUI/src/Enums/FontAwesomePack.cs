/*
 * Two icon style choices, Classic and Sharp, numbered 0 and 1.
 */
namespace Bralebex.UI.Enums;

public enum FontAwesomePack
{
	Classic,
	Sharp
}
