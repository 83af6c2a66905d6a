using exchangeNorneniaOwaNetMvc.ExchangeNORNENIA;
using System;
using System.Diagnostics;
using System.Web.Services;
using System.Xml.Serialization;

namespace exchangeNorneniaOwaNetMvc.ExchangeNORNENIA {

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ExpMBXFolderInfoWithPath))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ExpMBXFolderInfo))]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
	public partial class ExpMBXFolderInfo2 {
		
		private int idField;
		
		private int mBXIDField;
		
		private string nameField;
		
		private int parentField;
		
		private bool hasFoldersField;
		
		public int Id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}
		
		public int MBXID {
			get {
				return this.mBXIDField;
			}
			set {
				this.mBXIDField = value;
			}
		}
		
		public string Name {
			get {
				return this.nameField;
			}
			set {
				this.nameField = value;
			}
		}
		
		public int Parent {
			get {
				return this.parentField;
			}
			set {
				this.parentField = value;
			}
		}
		
		public bool HasFolders {
			get {
				return this.hasFoldersField;
			}
			set {
				this.hasFoldersField = value;
			}
		}
	}
}
