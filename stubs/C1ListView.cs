// Stand-in for the maker's C1ListView controls (C1.Web.Wijmo.Controls), which are not to be had here:
// a plain list whose items render as list entries, inputs post back their values.
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace C1.Web.Wijmo.Controls.C1ListView
{
    /// <summary>
    /// A list that renders each item it holds as a list entry; its items are its child controls.
    /// </summary>
    [ParseChildren(false)]
    public class C1ListView : WebControl
    {
        public C1ListView() : base(HtmlTextWriterTag.Ul)
        {
        }

        public ControlCollection Items
        {
            get { return Controls; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            foreach (Control item in Controls)
            {
                if (item is WebControl)
                {
                    writer.RenderBeginTag(HtmlTextWriterTag.Li);
                    item.RenderControl(writer);
                    writer.RenderEndTag();
                }
            }
        }
    }

    /// <summary>
    /// A link entry: Text shown, NavigateUrl followed.
    /// </summary>
    public class C1ListViewLinkItem : WebControl
    {
        public C1ListViewLinkItem() : base(HtmlTextWriterTag.A)
        {
        }

        public string Text { get; set; }

        public string NavigateUrl { get; set; }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Href, NavigateUrl);
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.WriteEncodedText(Text ?? "");
        }
    }

    /// <summary>
    /// An input labelled with its ID; its posted value comes back into Text.
    /// </summary>
    public class C1ListViewInputItem : WebControl, IPostBackDataHandler
    {
        public C1ListViewInputItem() : this(HtmlTextWriterTag.Input)
        {
        }

        protected C1ListViewInputItem(HtmlTextWriterTag tag) : base(tag)
        {
        }

        public string Text { get; set; }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, Text ?? "");
            base.AddAttributesToRender(writer);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<label for=\"" + ClientID + "\">" + ID.Replace("Input", "") + "</label>");
            base.Render(writer);
        }

        public virtual bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            Text = postCollection[postDataKey];
            return false;
        }

        public void RaisePostDataChangedEvent()
        {
        }
    }

    /// <summary>
    /// A labelled on/off choice that always posts; its posted choice comes back into SelectedON.
    /// </summary>
    public class C1ListViewFlipSwitchItem : C1ListViewInputItem
    {
        public C1ListViewFlipSwitchItem() : base(HtmlTextWriterTag.Select)
        {
        }

        public bool SelectedON { get; set; }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.Write("<option value=\"on\"" + (SelectedON ? " selected" : "") + ">On</option><option value=\"off\""
                + (SelectedON ? "" : " selected") + ">Off</option>");
        }

        public override bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            SelectedON = postCollection[postDataKey] == "on";
            return false;
        }
    }
}
