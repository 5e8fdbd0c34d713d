using System.CodeDom.Compiler;
using System.Xml.Serialization;

using Principal.Ind.ElectronicDistribution.SoftwareManager.Utility;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager.Manifest
{
}
