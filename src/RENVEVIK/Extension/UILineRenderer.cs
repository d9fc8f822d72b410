/*
 * Declares a resolution-mode choice and a line renderer built on UIPrimitiveBase.
 */
namespace RENVEVIK.Extension
{
	public enum ResolutionMode
	{
		None,
		PerSegment,
		PerLine,
	}

	public class UILineRenderer : UIPrimitiveBase
	{
		public enum JoinType
		{
		}
	}
}
