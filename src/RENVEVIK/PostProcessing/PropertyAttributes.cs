/*
 * Inspector-facing PropertyAttribute markers for post-processing fields; each one stores only its
 * constructor argument and does nothing to a field by itself.
 */
using UnityEngine;

namespace RENVEVIK.PostProcessing
{
    public sealed class AllowSceneObjectAttribute : PropertyAttribute
    {
        public AllowSceneObjectAttribute()
        {
        }
    }

    public sealed class GetSetAttribute : PropertyAttribute
    {
        /// <summary>
        /// The name to use for the property.
        /// </summary>
        public readonly string name;

        /// <summary>
        /// Not set by the constructor; it starts false and any holder of the attribute can change
        /// it.
        /// </summary>
        public bool dirty;

        public GetSetAttribute(string name)
        {
            this.name = name;
        }
    }

	//min attribute
	public sealed class MinAttribute : PropertyAttribute
	{
		/// <summary>
		/// Stores the lower bound exactly as it was given; nothing here clamps a value.
		/// </summary>
		public readonly float min;

		public MinAttribute (float min)
		{
			this.min = min;
		}
	}

    public sealed class TrackballAttribute : PropertyAttribute
    {
        /// <summary>
        /// Holds a method name as a plain string; nothing here resolves or checks it.
        /// </summary>
        public readonly string method;

        public TrackballAttribute(string method)
        {
            this.method = method;
        }
    }

    public sealed class TrackballGroupAttribute : PropertyAttribute
    {
        public TrackballGroupAttribute()
        {
        }
    }
}
