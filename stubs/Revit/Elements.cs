// Stand-in for Revit's document and elements (Autodesk.Revit.DB): a document that holds its elements,
// parameters by name and unique view names. Only what the add-in calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ElementId
    {
        public ElementId(long value)
        {
            Value = value;
        }

        public long Value { get; }

        public override string ToString() => Value.ToString();
    }

    public class Document
    {
        private readonly List<Element> _elements = new List<Element>();

        public IEnumerable<Element> Elements => _elements;

        internal ElementId Add(Element element)
        {
            _elements.Add(element);
            return new ElementId(_elements.Count);
        }
    }

    public class Parameter
    {
        private string _value;

        public bool Set(string value)
        {
            _value = value;
            return true;
        }

        public string AsString() => _value;
    }

    public class Element
    {
        private readonly Dictionary<string, Parameter> _parameters = new Dictionary<string, Parameter>();
        private string _name;

        public Element(Document document, string name)
        {
            Document = document;
            _name = name;
            Id = document.Add(this);
        }

        public Document Document { get; }

        public ElementId Id { get; }

        public virtual string Name
        {
            get => _name;
            // Revit throws when a document is changed outside an open transaction, but these stubs
            // have no transactions, so this setter and Parameter.Set apply at once.
            set => _name = value;
        }

        /// <summary>
        /// Revit's Element has no AddParameter. Here a name has a parameter only after this call,
        /// and a second call with the same name replaces the old parameter with an empty one.
        /// </summary>
        public Parameter AddParameter(string name) => _parameters[name] = new Parameter();

        public Parameter LookupParameter(string name) => _parameters.TryGetValue(name, out var parameter) ? parameter : null;
    }

    public class ElementType : Element
    {
        public ElementType(Document document, string name) : base(document, name)
        {
        }

        // No renderer is rebuilt: the preview is a blank bitmap of the asked size.
        public Bitmap GetPreviewImage(Size size) => new Bitmap(size.Width, size.Height);
    }

    public class HostObjAttributes : ElementType
    {
        public HostObjAttributes(Document document, string name) : base(document, name)
        {
        }
    }

    public enum WallKind
    {
        Basic,
        Curtain
    }

    public class WallType : HostObjAttributes
    {
        public WallType(Document document, string name, WallKind kind) : base(document, name)
        {
            Kind = kind;
        }

        public WallKind Kind { get; }
    }

    public class FamilySymbol : ElementType
    {
        public FamilySymbol(Document document, string name) : base(document, name)
        {
        }
    }

    public class View : Element
    {
        public View(Document document, string name) : base(document, name)
        {
        }

        public override string Name
        {
            get => base.Name;
            set
            {
                if (Document.Elements.OfType<View>().Any(v => v != this && v.Name == value))
                    throw new ArgumentException($"The name \"{value}\" is already in use.");
                base.Name = value;
            }
        }
    }

    public class Dimension : Element
    {
        public Dimension(Document document, string name) : base(document, name)
        {
        }
    }

    public class IndependentTag : Element
    {
        public IndependentTag(Document document, string name) : base(document, name)
        {
        }
    }
}

namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralMaterialType
    {
        Wood,
        Steel,
        Concrete
    }
}
