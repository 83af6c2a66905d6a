namespace exchangeNorneniaOwaNetMvc.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc;
    using Models;
    using Resources;

    /// <summary>
    /// Processes archive requests from the client-side controls
    /// </summary>
    public class ArchiveController : Controller
    {
        #region Public Properties

        /// <summary>
        /// Processes the messages
        /// </summary>
        public Models.IRenderer Renderer { get; set; }
        #endregion

        #region Action Methods and Public Methods

        /// <summary>
        /// Shows the archive page
        /// </summary>
        /// <returns>Returns ActionResult object</returns>
        public ActionResult Index()
        {
            // These query values are passed to the view unchanged.
            ViewBag.id0 = Request.QueryString["id0"];
            ViewBag.ea = Request.QueryString["ea"];
            ViewBag.l = Request.QueryString["l"];
            populateRetentions();
            return View();
        }

        /// <summary>
        /// Load Basic Message Information
        /// </summary>
        /// <returns>Returns Message Information</returns>
        public JsonResult LoadBasicMsgInfo()
        {
            MailProps basicMailProps = new MailProps();
            // Success is decided only by the "a" query value, not by the mail lookup below.
            string success = Request.QueryString["a"] == "1" ? "1" : "0";
            string message = success == "1" ? string.Empty : Resources.OWAResource.messageError;

            Renderer = RenderFactory.Instance;
            // The action is set before the service call so the shared renderer context knows this
            // is an open request.
            Renderer.RendererContext.Action = "Open";
            basicMailProps = ServiceFactory.Instance.FillBasicMailProps(Renderer.RendererContext.Mailbox, Renderer.RendererContext.Id, Renderer.RendererContext.IsPost, Renderer.RendererContext.TargetProtocol, Renderer.RendererContext.TargetServer, false);

            // Archive later reads the message back through GetEmailToArchive, so this page must be
            // loaded first in the same context.
            MailboxUtil.SetEmailToArchive(basicMailProps);
            return Json(new { Subject = basicMailProps.Subject, Sender = basicMailProps.Sender.Name, Success = success, Message = message }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// To save marked email in database
        /// </summary>
        /// <returns>Returns a string value</returns>
        public JsonResult Archive()
        {
            IService s = ServiceFactory.Instance;

            int retId;
            // On a missing or bad value, TryParse leaves retId at 0. Without select permission,
            // the value is replaced anyway.
            int.TryParse(Request.QueryString["Retentions"], out retId);

            try
            {
                Renderer = RenderFactory.Instance;
                Renderer.RendererContext.Action = "Archive";

                //lets check if this user has permission for selecting retention category. In case if user does not have permission then we set default retention.
                if (!s.HasSelectRetentionPermission(Renderer.RendererContext.Mailbox))
                {
                    retId = s.GetDefaultRetentionEx(false, Renderer.RendererContext.Mailbox);

                    // The false lookup is tried first; the true lookup (mailbox plus public
                    // retention) is used only when no id of 1 or more is found.
                    if (retId < 1)
                    {
                        retId = s.GetDefaultRetentionEx(true, Renderer.RendererContext.Mailbox);
                    }

                    if (retId < 1)
                    {
                        retId = s.GetDefaultRetentionIdFromRegistry();
                    }

                    // The default lookups and the registry default gave no id of 1 or more, so
                    // the category with the lowest RetCatId is used. If there are no categories,
                    // retId keeps the value below 1 from the lookups.
                    if (retId < 1)
                    {
                        List<RetentionCategory> categories = s.GetRetentionCategories().OrderBy(o => o.RetCatId).ToList();
                        RetentionCategory category;

                        if (categories != null && categories.Count > 0)
                        {
                            category = categories.FirstOrDefault();
                            retId = category.RetCatId;
                        }
                    }
                }

                TraceWriter.Info(null, "Archive", string.Format("Archiving with Retention category Id: {0}", retId));
                Renderer.RendererContext.RetentionCategoryId = retId;
                // Uses the message stored by LoadBasicMsgInfo rather than loading it again by id.
                Renderer.RendererContext.Mail = (MailProps)MailboxUtil.GetEmailToArchive();
                Renderer.RenderMessage();
                // If the renderer leaves no info message, the generic error text is returned.
                return Json(string.IsNullOrEmpty(Renderer.RendererContext.InfoMessage) ? OWAResource.messageError : Renderer.RendererContext.InfoMessage, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "Archive", ex);
                // The exception text is returned as the JSON result in place of the info message.
                return Json(ex.Message, JsonRequestBehavior.AllowGet);
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Populate Retentions
        /// </summary>
        private void populateRetentions()
        {
            IService s = ServiceFactory.Instance;
            List<SelectListItem> items = new List<SelectListItem>();

            Renderer = RenderFactory.Instance;

            //-- Mailbox retention & Public retention together 
            bool canSelectRentention = s.HasSelectRetentionPermission(Renderer.RendererContext.Mailbox);
            string defaultRetainText = string.Empty;
            string showRetentions = "1";
            SelectListItem item;
            int id = s.GetDefaultRetentionEx(false, Renderer.RendererContext.Mailbox);

            if (id < 1)
            {
                id = s.GetDefaultRetentionEx(true, Renderer.RendererContext.Mailbox);
            }

            if (id < 1)
            {
                // The registry default is checked last, as Archive also does.
                id = s.GetDefaultRetentionIdFromRegistry();
            }

            List<RetentionCategory> retentions = s.GetRetentionCategories().OrderBy(o => o.RetCatId).ToList();

            if (retentions != null && retentions.Count > 0)
            {
                //-- if id value is less than 1, then set first RetentionCategory value
                id = id < 1 ? retentions.FirstOrDefault().RetCatId : id;

                foreach (RetentionCategory cat in retentions)
                {
                    item = new SelectListItem
                    {
                        Text = cat.Name,
                        Value = cat.RetCatId.ToString(),
                        Selected = cat.RetCatId == id
                    };

                    // Only the first matching category sets the text, even if several share the
                    // id.
                    if (string.IsNullOrEmpty(defaultRetainText) && cat.RetCatId == id)
                    {
                        defaultRetainText = cat.Name;
                    }

                    if (!items.Contains(item))
                    {
                        items.Add(item);
                    }
                }
            }
            else
            {
                TraceWriter.Error(string.Format("Unable to get default retention for '{0}'", Renderer.RendererContext.Mailbox), new Exception() { Source = "ArchiveController.populateRetentions() >> GetDefaultRetentionEx" });
                // When there are no categories, the view is told to hide the archive option.
                // ShowRetentions still reflects the permission.
                showRetentions = "0";
            }

            ViewBag.DefaultRetention = defaultRetainText;
            // This is a bool, while ShowArchive is the string "1" or "0".
            ViewBag.ShowRetentions = canSelectRentention;
            ViewBag.Retentions = items;
            ViewBag.ShowArchive = showRetentions;
        }
        #endregion
    }
}
