// Stand-in for Internet Explorer's DOM interop (mshtml): the members that the sign-in code calls, over a page
// parsed by AngleSharp.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;

namespace mshtml
{
    public interface IHTMLDocument2
    {
        IHTMLElementCollection forms { get; }
    }

    public interface IHTMLElementCollection : IEnumerable
    {
    }

    public interface IHTMLFormElement : IEnumerable
    {
        void submit();
    }

    public interface IHTMLInputElement
    {
        string type { get; }
        string value { get; set; }
    }

    internal class HTMLDocumentClass : IHTMLDocument2
    {
        private readonly AxSHDocVw.AxWebBrowser browser;
        private readonly IDocument document;

        public HTMLDocumentClass(AxSHDocVw.AxWebBrowser browser, IDocument document)
        {
            this.browser = browser;
            this.document = document;
        }

        public IHTMLElementCollection forms
        {
            // Builds a new snapshot on each call, unlike IE's forms collection, which is live and
            // follows later changes to the page.
            get { return new HTMLElementCollection(document.Forms.Select(form => (object)new HTMLFormElementClass(browser, form)).ToList()); }
        }
    }

    internal class HTMLElementCollection : IHTMLElementCollection
    {
        private readonly List<object> elements;

        public HTMLElementCollection(List<object> elements)
        {
            this.elements = elements;
        }

        public IEnumerator GetEnumerator()
        {
            return elements.GetEnumerator();
        }
    }

    internal class HTMLFormElementClass : IHTMLFormElement
    {
        private readonly AxSHDocVw.AxWebBrowser browser;
        private readonly IHtmlFormElement form;

        public HTMLFormElementClass(AxSHDocVw.AxWebBrowser browser, IHtmlFormElement form)
        {
            this.browser = browser;
            this.form = form;
        }

        /// <summary>
        /// The form's controls in document order; input elements come as IHTMLInputElement.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return form.Elements.Select(element => element is IHtmlInputElement ? new HTMLInputElementClass((IHtmlInputElement)element) : (object)element).GetEnumerator();
        }

        /// <summary>
        /// Sends the named inputs to the form's action as a query string, in this browser.
        /// </summary>
        public void submit()
        {
            string action = form.GetAttribute("action");
            Uri target = new Uri(new Uri(browser.LocationURL), string.IsNullOrEmpty(action) ? browser.LocationURL : action);
            IEnumerable<string> fields = form.Elements.OfType<IHtmlInputElement>()
                .Where(input => !string.IsNullOrEmpty(input.Name) && input.Type != "submit" && input.Type != "button" && input.Type != "reset")
                .Select(input => Uri.EscapeDataString(input.Name) + "=" + Uri.EscapeDataString(input.Value));
            object none = null;
            // Always sends the fields in a query string, unlike IE, which posts the form when its
            // method is post. Unchecked checkboxes and radios, disabled inputs and non-input
            // controls are also handled differently from a browser's submission.
            browser.Navigate(target.GetLeftPart(UriPartial.Path) + "?" + string.Join("&", fields), ref none, ref none, ref none, ref none);
        }
    }

    internal class HTMLInputElementClass : IHTMLInputElement
    {
        private readonly IHtmlInputElement input;

        public HTMLInputElementClass(IHtmlInputElement input)
        {
            this.input = input;
        }

        public string type
        {
            get { return input.Type; }
        }

        public string value
        {
            get { return input.Value; }
            set { input.Value = value; }
        }
    }
}
