/*
 * Builds a Nancy static-content convention that serves files embedded in an assembly for requests
 * under a path prefix, mapping the URL folders after the prefix onto namespace segments of the
 * resource.
 */
using Nancy;
using Nancy.Responses;

namespace Calnorel.UtmRouter.Core.Core
{
    using System;
    using System.IO;
    using System.Reflection;

    public static class StaticResourceConventionBuilder
    {
        public static Func<NancyContext, string, Response> AddDirectory(string requestedPath, Assembly assembly, string namespacePrefix)
        {
            return (context, s) =>
            {
                var requestPath = context.Request.Path;
                if (!requestPath.StartsWith(requestedPath + "/"))
                {
                    // Null leaves the request to other conventions.
                    return null;
                }

                string ns;
                string fileName;

                // With requestedPath "/static", namespacePrefix "App.Content" and path
                // "/static/css/site.css": resourcePath is "css/site.css", fileName is "site.css"
                // and ns is "App.Content.css"; the extra 1 drops the slash before the file name.
                var resourcePath = requestPath.Substring(requestedPath.Length + 1);
                if (resourcePath.IndexOf('/') >= 0)
                {
                    fileName = Path.GetFileName(resourcePath);
                    ns = namespacePrefix + "." + resourcePath.Substring(0, resourcePath.Length - fileName.Length - 1).Replace('/', '.');
                }
                else
                {
                    fileName = resourcePath;
                    ns = namespacePrefix;
                }

                return new EmbeddedFileResponse(assembly, ns, fileName);
            };
        }
    }
}
