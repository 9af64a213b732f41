/*
 * Serves the "index" view for GET requests to the site root through Nancy.
 */
namespace Calnorel.UtmRouter.Core.Routes
{
    using Nancy;

    public class RootModule : NancyModule
    {
        public RootModule()
        {
            Get["/"] = _ => View["index"];
        }
    }
}
