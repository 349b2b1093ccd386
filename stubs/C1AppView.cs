// Stand-in for the maker's C1AppView controls (C1.Web.Wijmo.Controls), which are not to be had here:
// a view that loads the app view page part of the page named in the URL fragment #appviewpage=<path>.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace C1.Web.Wijmo.Controls.C1AppView
{
    /// <summary>
    /// Renders its children, then a view that shows the page named by #appviewpage=<path>, Home when
    /// there is none. Links inside it load into the view; a loaded page's own form posts to its action.
    /// </summary>
    public class C1AppView : Panel
    {
        protected override void RenderContents(HtmlTextWriter writer)
        {
            base.RenderContents(writer);
            writer.Write(@"<div></div><script>(function (view) {
    var content = view.lastElementChild.previousElementSibling;
    function show() {
        var path = /appviewpage=(.*)/.exec(location.hash);
        fetch('/' + (path ? path[1] : 'Home/Index.aspx')).then(function (r) { return r.text(); }).then(function (html) {
            var page = new DOMParser().parseFromString(html, 'text/html').querySelector('[data-role=appviewpage]');
            content.replaceChildren(document.adoptNode(page));
        });
    }
    view.addEventListener('click', function (e) {
        var link = e.target.closest('a');
        if (link && link.origin == location.origin) {
            e.preventDefault();
            location.hash = 'appviewpage=' + link.pathname.slice(1) + link.search;
        }
    });
    addEventListener('hashchange', show);
    show();
})(document.currentScript.parentNode);</script>");
        }
    }

    /// <summary>
    /// The part of a page that the app view shows: its header and content.
    /// </summary>
    public class C1AppViewPage : Panel
    {
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute("data-role", "appviewpage");
            base.AddAttributesToRender(writer);
        }
    }
}
