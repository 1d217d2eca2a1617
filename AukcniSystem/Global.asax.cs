using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.Routing;
using System.Web.Mvc;

namespace AukcniSystem
{
    // Note: For instructions on enabling IIS6 or IIS7 classic mode, 
    // visit http://go.microsoft.com/?LinkId=9394801

    public class MvcApplication : System.Web.HttpApplication
    {

        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }

        public static void RegisterRoutes(RouteCollection routes)
        {

            // Requests for .axd handlers skip MVC routing.
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // The specific routes are registered before Default, because routing takes the first
            // route that matches the URL.
            routes.MapRoute(
            "aukce", //kvůli URL adrese
                // kategorie/ID vybrané kategorie
            "Aukce/DejKategorie/{id}", // adresa akce + id hlavní kategorie
            
            new
            {
                controller = "Aukce",
                action = "DejKategorie",
                id = UrlParameter.Optional
            }
            );

            routes.MapRoute(
            "DejAukcePodkategorii", //kvůli URL adrese
                // kategorie/ID vybrané kategorie
            "Aukce/DejAukcePodkategorii/{id}",
            
            new
            {
                controller = "Aukce",
                action = "DejAukcePodkategorii",
                id = UrlParameter.Optional
            }
            );

            routes.MapRoute(
            "UzivatelskaKarta", //kvůli URL adrese
            "Ucet/UzivatelskaKarta/{id}",
            
            new
            {
                controller = "Ucet",
                action = "UzivatelskaKarta",
                id = UrlParameter.Optional
            }
            );

            // This route catches every two-segment Ucet URL, so any Ucet action that needs an id
            // must be mapped above it, as UzivatelskaKarta is.
            routes.MapRoute(
            "ucet", //kvůli URL adrese
                // prostě akce
            "Ucet/{action}", // třetí akce controlleru Ucet
            
            new
            {
                controller = "Ucet",
                action = "Index"
            }
            );

            routes.MapRoute(
            "AukceSledovani", //kvůli URL adrese
            "AukceSledovani/UlozDoSledovanychAukci/{id}", // adresa akce + id aukce
            
            new
            {
                controller = "AukceSledovani",
                action = "UlozDoSledovanychAukci",
                id = UrlParameter.Optional
            }
            );

            routes.MapRoute(
            "DetailUzivatele", //kvůli URL adrese
                // prostě akce + id uživatele
            "UzivateleAdmin/DetailUzivatele/{id}",
            
            new
            {
                controller = "UzivateleAdmin",
                action = "DetailUzivatele",
                id = UrlParameter.Optional
            }
            );

            routes.MapRoute(
            "ZobrazAukci", //kvůli URL adrese
                // prostě akce
            "Aukce/ZobrazAukci/{id}",
            
            new
            {
                controller = "Aukce",
                action = "ZobrazAukci",
                id = UrlParameter.Optional
            }
            );

            routes.MapRoute(
            "EditaceAukce", //kvůli URL adrese
                // prostě akce
            "Aukce/EditaceAukce/{id}",
            
            new
            {
                controller = "Aukce",
                action = "EditaceAukce",
                id = UrlParameter.Optional
            }
            );

            // Default is last and handles every URL not matched above, falling back to Home/Index.
            routes.MapRoute(
                "Default", // Route name
                "{controller}/{action}/{id}", // URL with parameters
                new { controller = "Home", action = "Index", id = UrlParameter.Optional } // Parameter defaults
            );

        }

        /// <summary>
        /// Filters and routes are registered once, when the application starts.
        /// </summary>
        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();

            RegisterGlobalFilters(GlobalFilters.Filters);
            RegisterRoutes(RouteTable.Routes);
        }

    }
}
