using mshtml;

namespace EvroRen
{
    /// <summary>
    /// Works on the page loaded in a browser through IE's DOM.
    /// </summary>
    internal class HtmlInteractive
    {
        private readonly AxSHDocVw.AxWebBrowser webBrowser;

        public HtmlInteractive(AxSHDocVw.AxWebBrowser webBrowser)
        {
            this.webBrowser = webBrowser;
        }

        /// <summary>
        /// On a page with a sign-in form (a form with a password input), puts the name into the form's first
        /// text input and the password into its password input, and submits the form. Without a name, or
        /// without such a form, the page is left alone.
        /// </summary>
        public void LoginTuMuKeJiHtml(string name, string password)
        {
            IHTMLDocument2 document = webBrowser.Document as IHTMLDocument2;
            if (string.IsNullOrEmpty(name) || document == null)
            {
                return;
            }
            foreach (IHTMLFormElement form in document.forms)
            {
                IHTMLInputElement nameInput = null;
                IHTMLInputElement passwordInput = null;
                foreach (object element in form)
                {
                    IHTMLInputElement input = element as IHTMLInputElement;
                    if (input == null)
                    {
                        continue;
                    }
                    if (input.type == "password" && passwordInput == null)
                    {
                        passwordInput = input;
                    }
                    else if (input.type == "text" && nameInput == null)
                    {
                        nameInput = input;
                    }
                }
                if (passwordInput != null)
                {
                    if (nameInput != null)
                    {
                        nameInput.value = name;
                    }
                    passwordInput.value = password;
                    form.submit();
                    return;
                }
            }
        }
    }
}
