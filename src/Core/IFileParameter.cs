using System;
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Brinofen.Pvc.Parameter.Core
{
    /// <summary>
    /// A parameter saved in an XML file. The file holds the items in list order, each in its
    /// XmlSerializer form under an Item element that names its full type.
    /// </summary>
    public abstract class IFileParameter : IMemoryParameter
    {
        #region Fields
        private const string RootName = "Parameter";
        private const string ItemName = "Item";
        private const string TypeName = "Type";
        #endregion

        #region Properties
        /// <summary>
        /// The parameter's own file: Parameters/&lt;class name&gt;.xml.
        /// </summary>
        protected string FileName => Path.Combine("Parameters", GetType().Name + ".xml");
        #endregion

        #region Methods
        /// <summary>
        /// Loads the parameter's own file.
        /// </summary>
        public virtual void Read()
        {
            Read(FileName);
        }

        /// <summary>
        /// Saves the parameter's own file.
        /// </summary>
        public virtual void Write()
        {
            Write(FileName);
        }

        /// <summary>
        /// Replaces the items with those of the file, or with the Create defaults when the file
        /// does not exist.
        /// </summary>
        public void Read(string file)
        {
            Clear();
            if (!File.Exists(file))
            {
                Create();
                return;
            }
            foreach (XElement element in XDocument.Load(file).Root.Elements(ItemName))
            {
                Type type = typeof(IFileParameter).Assembly.GetType((string)element.Attribute(TypeName), true);
                using (var reader = element.FirstNode.CreateReader())
                {
                    Add((IParameterItem)new XmlSerializer(type).Deserialize(reader));
                }
            }
        }

        /// <summary>
        /// Saves the items to the file, creating its folder when it is missing.
        /// </summary>
        public void Write(string file)
        {
            var root = new XElement(RootName);
            foreach (IParameterItem item in this)
            {
                var document = new XDocument();
                using (var writer = document.CreateWriter())
                {
                    new XmlSerializer(item.GetType()).Serialize(writer, item);
                }
                root.Add(new XElement(ItemName, new XAttribute(TypeName, item.GetType().FullName), document.Root));
            }
            string folder = Path.GetDirectoryName(file);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }
            new XDocument(root).Save(file);
        }
        #endregion
    }
}
