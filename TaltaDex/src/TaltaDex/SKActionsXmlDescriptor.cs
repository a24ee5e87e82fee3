/*
 * XML model of an actions map that links each request class name to the path and name of an action
 * class. GetAction scans the request entries in document order and returns the first one whose
 * requestClass_name matches. It returns null when no entry matches.
 */
using System;
using System.Collections.Generic;

using System.Xml.Serialization;

namespace TaltaDex
{
	[XmlRoot(ElementName = "actions")]
	public class SKActionsDescriptor
	{
		[XmlElement(ElementName = "request")]
		public List<SKActionsRequestDescriptor> Request { get; set; }

		public SKActionsDescriptor()
		{

		}
		public SKActionsRequestDescriptor GetAction(String requestClass_name)
		{
			SKActionsRequestDescriptor result = null;
			foreach (SKActionsRequestDescriptor item in Request)
			{
				// The match is exact and case-sensitive. An entry without a requestClass_name
				// element has a null name, and calling Equals on it throws.
				if (item.RequestClass_name.Equals(requestClass_name))
				{
					result = item;
					break;
				}
			}
			return result;
		}
	}

	[XmlRoot(ElementName = "request")]
	public class SKActionsRequestDescriptor
	{
		[XmlElement(ElementName = "requestClass_name")]
		public String RequestClass_name { get; set; }
		[XmlElement(ElementName = "actionClass_path")]
		public String ActionClass_path { get; set; }
		[XmlElement(ElementName = "actionClass_name")]
		public String ActionClass_name { get; set; }

		public SKActionsRequestDescriptor()
		{

		}
	}
}
