// Stand-in for Telerik Extensions for ASP.NET MVC (not served here): only the members the
// controller calls. For an ajax request, a view of a GridModel becomes JSON of its rows and total.
using System.Collections;
using System.Linq;
using System.Web.Mvc;

namespace Telerik.Web.Mvc
{
    public class GridModel
    {
        public GridModel(IEnumerable data)
        {
            Data = data.Cast<object>().ToList();
            Total = Data.Count;
        }

        public IList Data { get; private set; }
        public int Total { get; private set; }
    }

    public class GridActionAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuted(ActionExecutedContext filterContext)
        {
            var view = filterContext.Result as ViewResultBase;
            if (view != null && view.ViewData.Model is GridModel && filterContext.HttpContext.Request.IsAjaxRequest())
            {
                filterContext.Result = new JsonResult { Data = view.ViewData.Model };
            }
        }
    }
}
