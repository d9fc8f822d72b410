// Stand-in of the Slate cutscene sequencer for this project: the attributes its clips and groups carry.
using System;

namespace Slate
{
	public class NameAttribute : Attribute { public readonly string name; public NameAttribute(string name) { this.name = name; } }
	public class DescriptionAttribute : Attribute { public readonly string description; public DescriptionAttribute(string description) { this.description = description; } }
	public class CategoryAttribute : Attribute { public readonly string category; public CategoryAttribute(string category) { this.category = category; } }
	public class RequiredAttribute : Attribute { }
	public class AnimatableParameterAttribute : Attribute
	{
		public readonly float min, max;
		public AnimatableParameterAttribute(float min, float max) { this.min = min; this.max = max; }
	}
}
