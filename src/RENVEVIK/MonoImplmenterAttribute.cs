/*
 * Attribute that names an implementer type and the moment, "Awake" by default, at which it should
 * be created.
 */
namespace RENVEVIK
{
    using System;
    using UnityEngine;

    public class MonoImplmenterAttribute : Attribute
    {
        public string implmenterTypeName = string.Empty;
        public string createImplmenterMoment = "Awake";
        public MonoImplmenterAttribute(string typeName, string createMoment = "Awake")
        {
            implmenterTypeName = typeName;
            createImplmenterMoment = createMoment;
        }
    }
}
