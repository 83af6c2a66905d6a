/*
 * Serializable list of ExportTaskInfo with no added members.
 */
using System;
using System.Collections.Generic;

namespace exchangeNORNENIA.Common
{
	[Serializable()]
	public class ExportTaskInfoCollection : List<ExportTaskInfo>
	{
		public ExportTaskInfoCollection(){}
	}
}
