/*
 * Same shape as Note2k7: keeps the Render2k7 a page assigns through X, with an empty page load.
 */
using System;

namespace exchangeNorneniaOwaNet.Controls
{
    public class Post2k7 : System.Web.UI.UserControl
    {
        protected Render2k7 _renderer;

        public Render2k7 X     
        {
            get {return _renderer;}
            set {_renderer = value;}
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
        }
    }
}
