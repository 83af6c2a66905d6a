/*
 * Runs one action per call: the factory builds it, then PreProcess, Process and PostProcess run in
 * order; any escaping exception, such as an unknown action name, is logged and dropped.
 */
using System;

namespace exchangeNorneniaOwaNetMvc.Models
{
    public class ActionService
    {
        public void ProcessAction(RendererContext rendererContext)
        {
            try
            {
                ActionBase action = ActionFactory.GetAction(rendererContext);
                action.PreProcess();
                action.Process();
                action.PostProcess();
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "ActionService", ex);
            }
        }
    }
}
