// Stand-in for the maker's C1EventsCalendar widget (C1.Web.Wijmo.Controls), which is not to be had here:
// a plain list of the events of its data source, under their dates.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace C1.Web.Wijmo.Controls.C1EventsCalendar
{
    /// <summary>
    /// Selects from the data source that DataSourceID names and shows each event (Subject, Start, End)
    /// under its date.
    /// </summary>
    public class C1EventsCalendar : DataBoundControl
    {
        private List<object> events = new List<object>();

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        protected override void PerformDataBinding(IEnumerable data)
        {
            events = data.Cast<object>().OrderBy(e => (DateTime)DataBinder.Eval(e, "Start")).ToList();
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            foreach (var day in events.GroupBy(e => ((DateTime)DataBinder.Eval(e, "Start")).Date))
            {
                writer.RenderBeginTag(HtmlTextWriterTag.H3);
                writer.Write(day.Key.ToString("yyyy-MM-dd"));
                writer.RenderEndTag();
                writer.RenderBeginTag(HtmlTextWriterTag.Ul);
                foreach (var e in day)
                {
                    writer.RenderBeginTag(HtmlTextWriterTag.Li);
                    writer.WriteEncodedText(DataBinder.Eval(e, "Start", "{0:t}") + " - " + DataBinder.Eval(e, "End", "{0:g}")
                        + " " + DataBinder.Eval(e, "Subject"));
                    writer.RenderEndTag();
                }
                writer.RenderEndTag();
            }
        }
    }
}
