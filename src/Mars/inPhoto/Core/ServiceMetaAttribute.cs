using System;

namespace Mars.inPhoto.Core
{
    /// <summary>
    /// How the program registers an IService class: also as itself when RegisterSelf, and with
    /// its public properties injected unless PropertiesAutowired is false.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ServiceMetaAttribute : Attribute
    {
        public Boolean RegisterSelf { get; set; }
        public Boolean PropertiesAutowired { get; set; } = true;
    }
}
