using System;
using System.Web;

namespace exchangeNorneniaOwaNetMvc.Models
{
    /// <summary>
    /// Creates the renderer of the configured layout for the current request, with its context
    /// taken from the request (ea, id0, t, host) and Config.
    /// </summary>
    public class RenderFactory
    {
        /// <summary>
        /// A new renderer on every read.
        /// </summary>
        public static IRenderer Instance
        {
            get
            {
                if (!Config.GetInstance.Layout.Equals(Layouts.Exchange2K10))
                {
                    throw new NotSupportedException(string.Format("Layout '{0}' is not supported", Config.GetInstance.Layout));
                }

                HttpRequest request = HttpContext.Current.Request;
                string itemClass = request["t"];
                RendererContext context = new RendererContext()
                {
                    Id = request["id0"],
                    Mailbox = request["ea"],
                    Smime = request["smime"],
                    IsPost = !string.IsNullOrEmpty(itemClass) && itemClass.StartsWith("IPM.Post", StringComparison.OrdinalIgnoreCase),
                    TargetServer = request.ServerVariables["HTTP_HOST"],
                    TargetProtocol = request.Url.Scheme,
                    UseCopyForOpen = Config.GetInstance.UseCopyToOpen
                };
                OWALinks.SetTarget(context.TargetServer, context.TargetProtocol);

                IRenderer renderer = new Renderer2k10();
                renderer.RendererContext = context;
                return renderer;
            }
        }
    }
}
