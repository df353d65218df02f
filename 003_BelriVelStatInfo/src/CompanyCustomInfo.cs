/*
 * Custom extension for one company, carrying the enabled-feature mask as an element and the
 * company's activities. Each ActivityDTO is copied field by field into an ActivityInfo entry.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace BelriVel.StatInfo
{
	[Serializable]
	public class CompanyCustomInfo : CustomExtension
	{

		[XmlElement]
		public string EnabledFeaturesMask { get; set; }

		[XmlElement("Activities")]
		public ActivitiesInfo Activities { get; set; }

		/// <summary>
		/// Used by the XML serializer. Activities stays null here, so no Activities element is
		/// written.
		/// </summary>
		public CompanyCustomInfo()
		{
		}

		public CompanyCustomInfo(string enabledFeaturesMask, List<BelriVel.StatInfo.DTO.ActivityDTO> activities)
		{
			EnabledFeaturesMask = enabledFeaturesMask;
			Activities = new ActivitiesInfo();
			// A null activities list throws here. An empty list yields an Activities element with
			// no Activity children.
			Activities.Items = activities.Select(act => new ActivityInfo() { ActivityId = act.ActivityId, Year = act.Year, StartDate = act.StartDate, EndDate = act.EndDate, AccountingState = act.AccountingState, AccountingType = act.AccountingType, WharehouseState = act.WharehouseState }).ToList();
		}

	}

}
