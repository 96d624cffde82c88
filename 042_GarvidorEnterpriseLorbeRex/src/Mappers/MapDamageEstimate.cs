using System.Xml;

namespace Garvidor.Enterprise.LorbeRex.Mappers
{
	/// <summary>
	/// The other half of the partial mappers: the damage estimate node, mapped like the other
	/// single nodes of the assessment.
	/// </summary>
	abstract public partial class XmlToAssessmentMapperBase
	{
		protected void Map_DamageEstimate(XmlNode assessmentNode)
		{
			Map_Generic(assessmentNode, "DamageEstimate", false);
		}
	}
}

namespace Garvidor.Enterprise.LorbeRex.Mappers
{
	public abstract partial class XmlToMailMapperBase
	{
		protected void Map_DamageEstimate(XmlNode assessmentNode)
		{
			Map_Generic(assessmentNode, "DamageEstimate", false);
		}
	}
}
