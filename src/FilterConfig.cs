/*
 * Adds HandleErrorAttribute globally so unhandled action exceptions show the error view.
 */
using System.Web;
using System.Web.Mvc;

namespace online_quiz

{
    public class FilterConfig

    {

        public static void RegisterGlobalFilters(GlobalFilterCollection filters)

        {

            filters.Add(new HandleErrorAttribute());

        }

    }

}
