/*
 * Contract for toast notifications at four severities plus a plain one. Each takes a message plus
 * an optional title and area, which default to empty strings.
 */
namespace Bralebex.Client.Interfaces;

public interface IToastManager
{
    void Show(string message, string title = "", string area = "");
    void ShowInformation(string message, string title = "", string area = "");
    void ShowSuccess(string message, string title = "", string area = "");
    void ShowWarning(string message, string title = "", string area = "");
    void ShowError(string message, string title = "", string area = "");
}
