// Stand-in for the host library's module attributes (Sulakore.Modules) and its button control
// (Sulakore.Components).
using System;
using System.Windows.Forms;

namespace Sulakore.Modules
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class AuthorAttribute : Attribute
    {
        public string Name { get; }

        public AuthorAttribute(string name)
        {
            Name = name;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class ModuleAttribute : Attribute
    {
        public string Name { get; }
        public string Description { get; }

        public ModuleAttribute(string name, string description)
        {
            Name = name;
            Description = description;
        }
    }
}

namespace Sulakore.Components
{
    /// <summary>
    /// This is a plain Button, while Sulakore's SKoreButton paints its own flat look.
    /// </summary>
    public class SKoreButton : Button
    {
    }
}
