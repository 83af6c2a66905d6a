/*
 * Maps the context's action name to an action object in two steps: the name string is matched to
 * an ActionType value, and that value picks the class to build with the same context. Matching is
 * exact and case-sensitive, so "open" or " Open" fails. An unknown name throws
 * NotImplementedException, which the action service catches and logs. Adding an action needs a new
 * enum value and a case in both switches.
 */
using System;

namespace exchangeNorneniaOwaNetMvc.Models
{
    public class ActionFactory
    {
        /// <summary>
        /// Each call builds a new action instance and nothing is cached, so an action object never
        /// outlives the context it was built for.
        /// </summary>
        public static ActionBase GetAction(RendererContext rendererContext)
        {
            ActionType action = getActionType(rendererContext);
            switch (action)
            {                
                case ActionType.Open:
                    return new OpenAction(rendererContext);                   
                case ActionType.OpenAttach:
                    return new OpenAttachAction(rendererContext);                    
                case ActionType.Forward:
                    return new ForwardAction(rendererContext);                    
                case ActionType.Reply:
                    return new ReplyAction(rendererContext);                    
                case ActionType.ReplyAll:
                    return new ReplyAllAction(rendererContext);                    
                case ActionType.Archive:
                    return new ArchiveAction(rendererContext);                    
                case ActionType.Restore:
                    return new RestoreAction(rendererContext);
                case ActionType.Delete:
                    return new DeleteAction(rendererContext);  
                // SaveAttach and DeleteAttach are the class names as they stand, without the
                // Action suffix the other classes carry.
                case ActionType.SaveAttach:
                    return new SaveAttach(rendererContext); 
                case ActionType.DeleteAttach:
                    return new DeleteAttach(rendererContext);               
                // getActionType returns only the ten values listed above, so this branch is hit
                // only if a value is added there without a case here.
                default:
                   throw new NotImplementedException(String.Format("Action '{0}' is not implemented", rendererContext.ActionType));
            }
        }
                
        private static ActionType getActionType(RendererContext rendererContext)
        {
            switch (rendererContext.Action)
            {
                case "Open":
                    return ActionType.Open;
                case "OpenAttach":
                    return ActionType.OpenAttach;
                case "Forward":
                    return ActionType.Forward;
                case "Reply":
                    return ActionType.Reply;
                case "ReplyAll":
                    return ActionType.ReplyAll;
                case "Archive":
                    return ActionType.Archive;
                case "Restore":
                    return ActionType.Restore;
                case "Delete":
                    return ActionType.Delete;
                case "SaveAttach":
                    return ActionType.SaveAttach;
                case "DeleteAttach":
                    return ActionType.DeleteAttach;                
                default:
                   throw new NotImplementedException(String.Format("Action '{0}' is not implemented", rendererContext.ActionType));
            }
        }
    }
}
