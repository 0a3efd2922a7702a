// Stand-in for the SharpShell library: the association attribute, kept for the host to read.
using System;
using System.Collections.Generic;

namespace SharpShell.Attributes
{
    public enum AssociationType
    {
        ClassOfExtension
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class COMServerAssociationAttribute : Attribute
    {
        public COMServerAssociationAttribute(AssociationType associationType, params string[] associations)
        {
            AssociationType = associationType;
            Associations = associations;
        }

        public AssociationType AssociationType { get; private set; }

        public IEnumerable<string> Associations { get; private set; }
    }
}
