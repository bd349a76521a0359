/*
 * The contract LoginPresenter works through. The presenter reads the typed account, password and
 * check boxes, and answers by adding auto-complete entries, reporting failure or success,
 * switching mode and resetting the controls.
 */
using System.Windows.Forms;

namespace MovieEditorLauncher
{
    /// <summary>
    /// The sign-in screen as LoginPresenter drives it.
    /// </summary>
    public interface ILoginView
    {
        LoginPresenter Presenter { set; }
        IWin32Window View { get; }
        string AccountText { get; }
        string PasswordText { get; }
        bool AdminChecked { get; }
        bool AgreementChecked { get; set; }
        bool PrivacyPolicyChecked { get; }

        void AddAccountAutoComplete(string strAccount);
        void OnLoginFailed(string strMessage, string strResponse);
        void OnLoginSuccessful();
        void SwitchMode(bool isLogined);
        void ResetControl();
    }
}
