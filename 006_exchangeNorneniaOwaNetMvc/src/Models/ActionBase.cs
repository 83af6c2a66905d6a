using System;

namespace exchangeNorneniaOwaNetMvc.Models
{
    /// <summary>
    /// Action base class.
    /// </summary>
    public abstract class ActionBase
    {
        private RendererContext _rendererContext;

        /// <summary>
        /// Gets or sets the renderer context.
        /// </summary>
        /// <value>
        /// The renderer context.
        /// </value>
        public RendererContext RendererContext
        {
            get { return _rendererContext; }
            set { _rendererContext = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ActionBase"/> class.
        /// </summary>
        /// <param name="rendererContext">The renderer context.</param>
        public ActionBase(RendererContext rendererContext)
        {
            RendererContext = rendererContext;
        }

        /// <summary>
        /// Pres the process.
        /// </summary>
        public virtual void PreProcess()
        {
            TraceWriter.Info(this, "ActionBase", "Action " + RendererContext.Action + " processing");
        }

        /// <summary>
        /// Processes this instance.
        /// </summary>
        public void Process()
        {
            // Errors from the action are logged and swallowed, so PostProcess still runs and the
            // caller never sees the failure.
            try
            {
                ProcessImpl();
            }
            catch (System.Threading.ThreadAbortException)
            {
                TraceWriter.Error(this, "ActionBase", "Thread aborted");
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "ActionBase", ex);
            }
        }

        /// <summary>
        /// Processes the impl.
        /// </summary>
        protected abstract void ProcessImpl();

        /// <summary>
        /// Posts the process.
        /// </summary>
        public virtual void PostProcess()
        {
            TraceWriter.Info(this, "ActionBase", "Action " + RendererContext.Action + " processed");
        }
    }
}
