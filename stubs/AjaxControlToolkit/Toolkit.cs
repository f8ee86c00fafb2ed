// Stand-in for the AjaxControlToolkit controls the pages use (NuGet here does not serve the
// toolkit): ToolkitScriptManager, CalendarExtender, AutoCompleteExtender and HTMLEditor.Editor,
// each doing its work with plain HTML5 and a short script.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    public class ToolkitScriptManager : ScriptManager
    {
    }

    /// <summary>Makes its TextBox a date input.</summary>
    public class CalendarExtender : Control
    {
        public string TargetControlID { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<script>document.getElementById('" + NamingContainer.FindControl(TargetControlID).ClientID + "').type='date';</script>");
        }
    }

    /// <summary>Offers on its TextBox the names that the service method returns for the typed prefix.</summary>
    public class AutoCompleteExtender : Control
    {
        public string TargetControlID { get; set; }
        public string ServicePath { get; set; }
        public string ServiceMethod { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
            string box = NamingContainer.FindControl(TargetControlID).ClientID;
            string url = ResolveClientUrl(ServicePath) + "/" + ServiceMethod;
            writer.Write("<datalist id=\"" + ClientID + "\"></datalist><script>(function(){var b=document.getElementById('" + box
                + "'),l=document.getElementById('" + ClientID + "');b.setAttribute('list',l.id);b.setAttribute('autocomplete','off');"
                + "b.addEventListener('input',function(){var x=new XMLHttpRequest();x.open('POST','" + url + "');"
                + "x.setRequestHeader('Content-Type','application/json; charset=utf-8');x.onload=function(){l.innerHTML='';"
                + "JSON.parse(x.responseText).d.forEach(function(n){var o=document.createElement('option');o.value=n;l.appendChild(o);});};"
                + "x.send(JSON.stringify({prefixText:b.value,count:10}));});})();</script>");
        }
    }
}

namespace AjaxControlToolkit.HTMLEditor
{
    /// <summary>Posts its content from a textarea.</summary>
    public class Editor : WebControl, IPostBackDataHandler
    {
        public Editor() : base(HtmlTextWriterTag.Textarea) { }

        public string Content
        {
            get { return (string)ViewState["Content"] ?? ""; }
            set { ViewState["Content"] = value; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Rows, "12");
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.WriteEncodedText(Content);
        }

        public bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            Content = postCollection[postDataKey];
            return false;
        }

        public void RaisePostDataChangedEvent() { }
    }
}
