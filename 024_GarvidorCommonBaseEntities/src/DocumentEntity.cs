/*
 * Keeps a tree of entities joined by named associations and moves it through its life: each
 * instance owns an AssociationList, pushes its branch id down composite links, and tracks
 * persistence state through load, save and delete. ToXml writes the entity and its source
 * associations as nested XML. LoadFromXml reads such XML back into this instance: it records the
 * assembly and namespace first, then RecursiveLoad fills values through XmlNodeToEntity and builds
 * child entities through EntityFromNode, which needs those two fields. CreateDeepCopy clones a
 * tree under DeepCopyFlags, and GetEntityGroupList flattens it into one list. CompareTo orders
 * entities by a configurable attribute for sorting.
 */
namespace Garvidor.Common.BaseEntities
{
    using System;
    using System.Collections;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Xml;
    using Garvidor.Common.BaseContracts;
    /// <summary>
    /// This class provides an implementation of a document entity.
    /// A document entity is the root-node of any kind of data-structure to be shared.
    /// </summary>
    [Serializable]
    public class DocumentEntity : Entity, IComparable
    {
        /// <summary>
        /// When true, and the element is written under the entity's own type name, ToXml adds the
        /// xsi namespace declaration to the opening tag; the constructor sets it to false.
        /// </summary>
        private bool m_IsRoot;
        /// <summary>
        /// Assembly and namespace used by EntityFromNode to resolve class names from XML; only
        /// LoadFromXml assigns them, from this instance's own type.
        /// </summary>
        private System.Reflection.Assembly m_EntityAssembly = null;
        private string m_Namespace = null;
        private System.Type m_RootEntityType = null;	// cached so dont need to keep working it out
        /// <summary>
        /// Created in the constructor with this entity as owner and exposed through the Associated
        /// property; every association walk in this class goes through it.
        /// </summary>
        private AssociationList Associations = null;


        /// <summary>
        /// Event handler used to fire events when an entity within
        /// the hierarchy is changed (including itself).
        /// </summary>
        public delegate void EntityAssociatedChanged(Entity entity, Association assoc);

        /// <summary>
        /// Handler called when an entity within the hierarchy of this entity changes.
        /// </summary>
        public event EntityAssociatedChanged AssociatedChanged;

        /// <summary>
        /// This is a protected method to allow the root document entity type to be overridden.
        /// We store this in the constructed instance - rather than creating this object per instance,
        /// as this will have a performance impact during batch/automated processing.
        /// </summary>
        /// <param name="tRootEntity">Type of the root document of this instance</param>
        protected void SetRootEntityType(Type tRootEntity)
        {
            m_RootEntityType = tRootEntity;
        }

        /// <summary>
        /// Initialises a new instance of the DocumentEntity class with a guid based OID.
        /// </summary>
        public DocumentEntity()
        {
            // Each new instance gets a fresh guid-based identity, so a copy made through the
            // parameterless constructor differs from its source unless keys are copied afterwards.
            OID = new OID(Guid.NewGuid());
            m_IsRoot = false;
            Associations = new AssociationList(this);
        }

        /// <summary>
        /// Sets the branch id on this entity and, recursively, on every entity listed in its source
        /// composite associations; shared links and target ends are not followed, so referenced
        /// entities keep their own branch.
        /// </summary>
        internal void SetBranchId(int newBranchID)
        {
            if (OID.BranchID != newBranchID)
                OID.BranchID = newBranchID;

            foreach (Association assoc in Associated)
                if (assoc.IsSource)
                    if (assoc.Aggregation == AggregationType.Composite)
                        foreach (DocumentEntity e in assoc.AsList)
                            e.SetBranchId(newBranchID);
        }

        /// <summary>
        /// Obsolete method of determining the type where the Root Assembly of this instance
        /// which has the class and all derivations implemented. Recommend using ???
        /// </summary>
        [Obsolete("Dont Use This - Use DoesTypeIntroduceAssociation", true)]
        public Type RootEntityType
        {
            // Walks up the base-type chain and returns the class derived directly from
            // DocumentEntity; for C : B : A : DocumentEntity it returns A. The Obsolete error flag
            // makes any compiled reference to this property fail.
            get
            {
                Type t = this.GetType();

                if (t != typeof(DocumentEntity))
                {
                    Type parent = this.GetType().BaseType;
                    while (parent != typeof(DocumentEntity))
                    {
                        t = parent;
                        parent = parent.BaseType;
                    }
                }

                return t;
            }
        }

        /// <summary>
        /// True only when testType itself, not an ancestor, carries an AssociationAttribute whose
        /// Name matches associationName exactly, including case.
        /// </summary>
        private bool DoesTypeIntroduceAssociation(Type testType, string associationName)
        {

            bool result = false;
            // Passing false for inherit limits the search to attributes declared on this exact
            // type, which is what lets FindTypeWhereAssociationIntroduced stop at the declaring
            // class.
            AssociationAttribute[] associations = (AssociationAttribute[])testType.GetCustomAttributes(typeof(AssociationAttribute), false);
            foreach (AssociationAttribute a in associations)
            {
                if (a.Name == associationName)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// When a instance has been derived from a generalized root, its type can only be
        /// determined by inspecting the Assembly for classes that are complete derivations.
        /// This method achieves this by inspecting each type rerequested to determine if it
        /// introduces the first association of the instance being examined. When it finds
        /// the incumbent, it is assumed the type containing that association is the root
        /// type for this derivation, and it is returned.
        /// </summary>
        public Type FindTypeWhereAssociationIntroduced(string associationName)
        {
            // A type that is DocumentEntity or derives from it directly is returned unchanged.
            // Otherwise the walk starts at the runtime type and climbs until some type declares
            // the association. For C : B : A : DocumentEntity with the association on B: C fails,
            // the walk moves to B, B matches, and B is returned. If no type declares it, the
            // result ends as DocumentEntity.
            Type result = this.GetType();
            if (result != typeof(DocumentEntity) && result.BaseType != typeof(DocumentEntity))
            {		// Dont Search ourselves
                Type parent = this.GetType();
                while ((parent != typeof(DocumentEntity)) && (!DoesTypeIntroduceAssociation(parent, associationName)))
                {
                    parent = parent.BaseType;

                    result = parent;
                }
            }

            return result;
        }

        /// <summary>
        /// Rebinds the associations to this instance and lets each attribute run its own post-load
        /// step; the state becomes Browse unless the caller asks to keep it.
        /// </summary>
        public void OnAfterLoad(bool RetainEntityState)
        {
            Associations.RefreshAssociations(this);
            if (!RetainEntityState)
                m_State = EntityState.Browse;
            foreach (EntityAttribute attr in Attributes)
                attr.OnAfterLoad();
        }

        /// <summary>
        /// Reports this entity as the changed one and then marks it dirty, so association edits
        /// count as changes to the owner.
        /// </summary>
        public void OnAfterAssociationChanged(Association assoc)
        {
            OnAssociatedEntityChanged(assoc, this);
            DirtyStateChange();
        }

        /// <summary>
        /// Gives the new entity this entity's branch, points its matching composite back-link at
        /// this OID, and raises AssociatedChanged with the entity and association, if anyone
        /// subscribes.
        /// </summary>
        public void OnAssociatedEntityChanged(Association assoc, DocumentEntity newEntity)
        {
            newEntity.SetBranchId(this.OID.BranchID);
            // A child that holds the key of its composition points it at this entity.
            if (assoc.IsSource && newEntity != this)
                foreach (Association back in newEntity.Associated)
                    if (back.Name == assoc.Name && !back.IsSource && back.Aggregation == AggregationType.Composite)
                        back.AssociationKey = this.OID;
            if (AssociatedChanged != null)
                AssociatedChanged(newEntity, assoc);
        }

        /// <summary>
        /// Call this both after a save operation, and also when a new Document Entity is created.
        /// </summary>
        public void OnAfterSave()
        {
            // Only Dirty and New collapse to Browse; a Deleted entity keeps its state, which is
            // what ReconcileSavedState checks when it drops deleted children.
            if ((m_State == EntityState.Dirty || m_State == EntityState.New))
                m_State = EntityState.Browse;
            foreach (EntityAttribute attr in Attributes)
                attr.OnAfterSave();
        }

        /// <summary>
        /// After a save, removes from each source association's DeletedEntities every entity whose
        /// state is Deleted, recurses into the current children, and finally resets this entity's
        /// own state through OnAfterSave.
        /// </summary>
        public void ReconcileSavedState()
        {
            ArrayList list;
            DocumentEntity de;
            foreach (Association assoc in Associated)
            {
                if (!assoc.IsSource)
                    continue;
                // Matching entities are gathered first and removed in a second pass, so
                // DeletedEntities is not modified while it is being enumerated.
                list = new ArrayList();
                foreach (object o in assoc.AsList.DeletedEntities)
                {
                    de = (DocumentEntity)o;
                    if (de.PersistState == EntityState.Deleted)
                        list.Add(de);
                }
                foreach (object o in list)
                {
                    de = (DocumentEntity)o;
                    assoc.AsList.DeletedEntities.Remove(de);
                }
                foreach (object o in assoc.AsList)
                {
                    de = (DocumentEntity)o;
                    de.ReconcileSavedState();
                }
            }
            OnAfterSave();
        }

        /// <summary>
        /// Indicates whether this Document Is a Root Document - used to include the XML Namespace::: Shouldnt be needed.
        /// </summary>
        public bool IsRoot
        {
            get { return m_IsRoot; }
            set { m_IsRoot = value; }
        }

        /// <summary>
        /// Uses the default flags, the runtime type as element name and no role name.
        /// </summary>
        public override string ToXml()
        {
            return ToXml(XmlOutputFlags.Default);
        }

        /// <summary>
        /// After the base deletion, clears every composite source list; shared source links and
        /// target ends are left as they are.
        /// </summary>
        public override void Delete()
        {
            base.Delete();
            // Delete all COMPOSITE non associated children (only)
            foreach (Association association in Associations)
            {
                if (association.IsSource && association.Aggregation == AggregationType.Composite)
                {
                    association.AsList.Clear();
                }
            }
        }

        public string ToXml(XmlOutputFlags flags)
        {
            return ToXml(flags, GetType(), null);
        }

        /// <summary>
        /// Use this version for internal API calls.
        /// </summary>
        /// <param name="flags">XmlOutputFlags used to modify specific elements of the output
        /// of this method - see help for flags for specific items</param>
        /// <param name="roleName">role name to render - in place of type name</param>
        /// <param name="baseType">Base Type to render the XML for</param>
        /// <returns>Xml string</returns>
        public string ToXml(XmlOutputFlags flags, Type baseType, string roleName)
        {
            // Writes one element for this entity and nests its source associations inside it. The
            // element is named after the role name if one is given, otherwise after baseType. A
            // Deleted entity produces an empty string unless IncludeDeleted is set. The
            // XmlOutputFlags that concern attribute values are mapped onto AttributeToXmlFlags
            // before any attribute is written.
            System.Text.StringBuilder sb = new StringBuilder();
            string actualType = GetType().Name;
            string sState = String.Empty;
            string sOID = String.Empty;

            if (baseType == null)
                baseType = GetType();
            
            string reportedType = baseType.Name;
            // A role name replaces the type name; ToXml passes the association name here when it
            // writes a single linked child.
            if (roleName != null && roleName != "")
                reportedType = roleName;

            if ((PersistState != EntityState.Deleted) ||
                ((flags & XmlOutputFlags.IncludeDeleted) != 0))
            {
                if ((flags & XmlOutputFlags.IncludeState) != 0)
                    sState = string.Format(" state=\"{0}\"", PersistState.ToString());
                if ((flags & XmlOutputFlags.IncludeOIDs) != 0)
                    sOID = string.Format(" OID=\"{0}\"", this.OID.ToString());

                AttributeToXmlFlags attrToXmlFlags = AttributeToXmlFlags.Default;

                if ((flags & XmlOutputFlags.EnumerationsAsIntegers) != 0)
                    attrToXmlFlags |= AttributeToXmlFlags.EnumerationsAsInteger;
                if ((flags & XmlOutputFlags.DelphiCompatableTypeNames) != 0)
                    attrToXmlFlags |= AttributeToXmlFlags.DelphiCompatableTypeNames;
                if ((flags & XmlOutputFlags.IncludeCurrencyAttribute) != 0)
                    attrToXmlFlags |= AttributeToXmlFlags.IncludeCurrencyAttribute;
                if ((flags & XmlOutputFlags.IncludeNullElements) != 0)
                    attrToXmlFlags |= AttributeToXmlFlags.IncludeNullElements;

                // When the element name differs from the class, xsi:type records the class so
                // EntityFromNode can rebuild the subtype. An Invoice written under role Header
                // opens as <Header xsi:type="Invoice">, or xsi:type="InvoiceType" under
                // DelphiCompatableTypeNames.
                if (reportedType != actualType)
                {
                    string xsiType = GetTypeName(attrToXmlFlags);
                    // The placeholders are out of order on purpose: OID ({4}) comes before state
                    // ({3}), matching the order used in the other two branches.
                    sb.AppendFormat("<{0} xsi:type=\"{2}\"{4}{3}>\n{1}", reportedType, AttributesToXml(attrToXmlFlags),
                        xsiType, sState, sOID);
                    // The reported name is kept as the closing-tag name, so the closing tag
                    // matches the opening one.
                    actualType = reportedType;
                }
                else
                {
                    // The xsi prefix is declared only on a root or forced element; nested elements
                    // written through the xsi:type branch carry no declaration and depend on an
                    // ancestor having one.
                    if (m_IsRoot || (flags & XmlOutputFlags.ForceXMLNSDef) != 0)
                        sb.AppendFormat("<{0} xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance'{2}{3}>\n{1}",
                            actualType, AttributesToXml(attrToXmlFlags), sState, sOID);
                    else
                        sb.AppendFormat("<{0}{2}{3}>\n{1}", actualType, AttributesToXml(attrToXmlFlags), sState, sOID);
                }
                // Foreign keys come right after the attributes, before any child elements, and
                // only when IncludeFKs is set.
                if ((flags & XmlOutputFlags.IncludeFKs) != 0)
                    sb.Append(AssociationKeysToXml());
                foreach (Association assoc in Associations)
                {
                    if (assoc.IsSource)
                    {
                        // An association with neither current nor deleted entities writes nothing,
                        // not even an empty wrapper element.
                        if ((assoc.AsList.Count > 0) || (assoc.AsList.DeletedCount > 0))
                        {
                            if (assoc.IsList)
                            {
                                sb.Append(assoc.AsList.ToXml(flags));
                            }
                            else
                            {
                                // A single link that refers back to this entity is skipped;
                                // otherwise the method would call itself without end.
                                if (assoc.AsObject != this)
                                {
                                    // The current child and a deleted child can both be written
                                    // under the same element name; on load, the reader tells them
                                    // apart only by the state attribute, which is written only
                                    // under IncludeState.
                                    if (assoc.AsList.Count == 1)
                                        sb.Append(((DocumentEntity)assoc.AsObject).ToXml(flags, null, assoc.Name));
                                    if (assoc.AsList.DeletedCount == 1)
                                        sb.Append(((DocumentEntity)assoc.AsList.DeletedEntities[0]).ToXml(flags, null, assoc.Name));
                                }
                            }
                        }
                    }
                }
                sb.AppendFormat("</{0}>\n", actualType);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Adds the "Type" suffix under DelphiCompatableTypeNames; EntityFromNode removes a
        /// trailing "Type" when the exact name is not found, so both forms can be read back.
        /// </summary>
        private string GetTypeName(AttributeToXmlFlags flags)
        {
            string typeName;
            if ((flags & AttributeToXmlFlags.DelphiCompatableTypeNames) != 0)
                typeName = GetType().Name + "Type";
            else
                typeName = GetType().Name;
            return typeName;
        }

        /// <summary>
        /// Fills this existing instance, not a new one, from an XML string. Child class names are
        /// resolved in this type's assembly and namespace, so every child type must live there. Any
        /// failure is wrapped in a BaseEntityException whose message holds the whole input, and the
        /// reader is closed in every case.
        /// </summary>
        public void LoadFromXml(string xmlData)
        {
            System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
            // With no resolver, XmlDocument does not fetch external DTDs or entities while
            // loading.
            xDoc.XmlResolver = null;

            System.IO.TextReader stream = new StringReader(xmlData);

            try
            {
                xDoc.Load(stream);
                m_EntityAssembly = this.GetType().Assembly;
                m_Namespace = this.GetType().Namespace;
                RecursiveLoad(xDoc, this);
            }
            catch (Exception exc)
            {
                throw new BaseEntityException("Error loading from XML string: " + xmlData, exc);
            }
            finally
            {
                stream.Close();
            }
        }

        private void RecursiveLoad(XmlDocument xmlDoc, DocumentEntity docEntity)
        {
            try
            {
                // The root element must be named exactly like the runtime class. Otherwise the
                // node is null, the next call fails on it inside the try, and the error surfaces
                // as BaseEntityException.
                System.Xml.XmlNode node = xmlDoc.SelectSingleNode(docEntity.GetType().Name);
                XmlNodeToEntity(node, docEntity);
                RecursiveLoad(node, docEntity);
            }
            catch (Exception exc)
            {
                throw new BaseEntityException("Attempting to load Entity from XmlDocument", exc);
            }
        }

        /// <summary>
        /// For each source association of docEntity: a list is read from a &lt;NameList&gt; wrapper
        /// holding &lt;Name&gt; children, and a single link from &lt;Name&gt; elements placed
        /// directly under xmlNode. Each child is instantiated, filled and attached, then loaded
        /// recursively, so the tree is built depth-first.
        /// </summary>
        protected void RecursiveLoad(System.Xml.XmlNode xmlNode, DocumentEntity docEntity)
        {
            try
            {
                foreach (Association assoc in docEntity.Associated)
                {
                    if (assoc.IsSource)
                    {
                        if (assoc.IsList)
                        {
                            string xPath = String.Format("{0}List", assoc.Name);
                            XmlNode node = xmlNode.SelectSingleNode(xPath);
                            if (node != null)
                            {
                                XmlNodeList nodes = node.SelectNodes(assoc.Name);
                                foreach (XmlNode childNode in nodes)
                                {
                                    DocumentEntity childEntity = EntityFromNode(childNode, assoc.ClassName);
                                    XmlNodeToEntity(childNode, childEntity);

                                    // Both states are taken before Add and restored after it, so
                                    // attaching a loaded child does not leave either side in a
                                    // state the document did not record.
                                    EntityState childState = childEntity.PersistState;
                                    EntityState parentState = docEntity.PersistState;

                                    docEntity.Associated[assoc.Name].AsList.Add(childEntity);
                                    childEntity.PersistenceHelper.RestoreState(childState, true);
                                    docEntity.PersistenceHelper.RestoreState(parentState, true);

                                    RecursiveLoad(childNode, childEntity);
                                }
                            }
                        }
                        else
                        {
                            string xpath = assoc.Name;
                            XmlNodeList nodes = xmlNode.SelectNodes(xpath);
                            if (nodes != null && nodes.Count > 0)
                            {
                                foreach (XmlNode childNode in nodes)
                                {
                                    DocumentEntity childEntity = EntityFromNode(childNode, assoc.ClassName);
                                    XmlNodeToEntity(childNode, childEntity);

                                    EntityState childState = childEntity.PersistState;
                                    EntityState parentState = docEntity.PersistState;

                                    // A single child whose state attribute read Deleted goes to
                                    // DeletedEntities, mirroring ToXml, which writes a deleted
                                    // single child after the current one.
                                    if (childState == EntityState.Deleted)
                                        docEntity.Associated[assoc.Name].AsList.DeletedEntities.Add(childEntity);
                                    else
                                        docEntity.Associated[assoc.Name].AsList.Add(childEntity);

                                    childEntity.PersistenceHelper.RestoreState(childState, true);
                                    docEntity.PersistenceHelper.RestoreState(parentState, true);

                                    RecursiveLoad(childNode, childEntity);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                throw new BaseEntityException("Exception during RecursiveLoad of XmlNode", exc);
            }
        }

        /// <summary>
        /// Class resolution order: an xsi:type attribute overrides the association's class name,
        /// then the name is looked up in the loaded namespace, ignoring case. If that fails and the
        /// name ends in "Type", the suffix is removed and the lookup repeats with throwOnError set;
        /// "InvoiceType" becomes "Invoice". Any other miss throws. Every error is wrapped in
        /// BaseEntityException.
        /// </summary>
        private DocumentEntity EntityFromNode(XmlNode node, string sClassName)
        {
            DocumentEntity doc = null;
            try
            {
                foreach (XmlAttribute attrib in node.Attributes)
                {
                    // The attribute name is compared as the literal text "xsi:type", so the same
                    // attribute under another prefix is ignored.
                    if (attrib.Name == "xsi:type") sClassName = attrib.Value;
                }

                string entName = node.LocalName;
                Type entType = m_EntityAssembly.GetType(m_Namespace + "." + sClassName, false, true);
                if (entType == null)
                {
                    if (sClassName.EndsWith("Type"))
                    {
                        sClassName = sClassName.Remove(sClassName.Length - 4, 4);
                        entType = m_EntityAssembly.GetType(m_Namespace + "." + sClassName, true, true);
                    }
                    else
                        throw new Exception("Error creating type from XML node :" + m_Namespace + "." + sClassName);
                }
                // The resolved type needs a parameterless constructor and must derive from
                // DocumentEntity, or the creation or the cast throws.
                doc = (DocumentEntity)Activator.CreateInstance(entType);
            }
            catch (Exception exc)
            {
                throw new BaseEntityException(exc);
            }
            return doc;
        }

        /// <summary>
        /// Reads the OID and state attributes, then foreign keys, then attribute values. The OID is
        /// applied after all values, and the state is restored last, so the final state is the one
        /// the document gives, whatever setting the values did.
        /// </summary>
        private void XmlNodeToEntity(XmlNode xmlNode, DocumentEntity target)
        {
            try
            {
                string oidString = "";
                string stateString = "";
                if (xmlNode.Attributes.Count > 0)
                {
                    if (xmlNode.Attributes["OID"] != null)
                        oidString = xmlNode.Attributes["OID"].Value.ToString();
                    if (xmlNode.Attributes["state"] != null)
                        stateString = xmlNode.Attributes["state"].Value.ToString();
                }
                XmlNode node;
                foreach (Association a in target.Associated)
                {
                    // This selects the same associations AssociationKeysToXml writes keys for,
                    // shared source ends and composite target ends, but only single-multiplicity
                    // ones are read back.
                    if ((a.IsSource && a.Aggregation == AggregationType.Shared) ||
                        (!a.IsSource && a.Aggregation == AggregationType.Composite))
                    {
                        if (a.Multiplicity == 1)
                        {
                            node = xmlNode.SelectSingleNode(a.ForeignKeyName);
                            if (node != null)
                            {
                                // An empty element leaves the existing key untouched rather than
                                // clearing it.
                                if (node.InnerText != null && node.InnerText != "")
                                    a.AssociationKey = new OID(node.InnerText);
                            }
                        }
                    }
                }
                foreach (EntityAttribute attr in target.Attributes)
                {
                    node = xmlNode.SelectSingleNode(attr.Name);
                    if (node != null)
                    {
                        if (node.InnerText != null && node.InnerText != "")
                        {
                            // Chooses the parser by the attribute type's short name. An empty
                            // element is skipped above, so the attribute keeps its prior value.
                            switch (attr.AttributeType.Name)
                            {
                                case "Boolean":
                                    // Only "true" in any letter case gives true; any other text,
                                    // including "1", gives false.
                                    attr.Value = (node.InnerText.ToUpper().CompareTo("TRUE") == 0) ? true : false;
                                    break;
                                case "DateTime":
                                    // DateTime.Parse and the Convert calls use the current
                                    // culture, so the reading side must share the writer's date
                                    // and number formats.
                                    attr.Value = DateTime.Parse(node.InnerText);
                                    break;
                                case "Double":
                                    attr.Value = Convert.ToDouble(node.InnerText);
                                    break;
                                case "Currency":
                                    attr.Value = new Currency(Convert.ToDouble(node.InnerText));
                                    break;
					            case "Int32":
                                    attr.Value = Convert.ToInt32(node.InnerText);
                                    break;
                                case "String":
                                    attr.Value = node.InnerText;
                                    break;
                                case "Guid":
                                    attr.Value = new Guid(node.InnerText);
                                    break;
                                case "byte[]":
                                case "Byte[]":
                                    // The element text is read as Base64.
                                    attr.Value = Convert.FromBase64String(node.InnerText);
                                    break;
                                default:
                                    // Only types whose name ends in "Enum", in any case, are
                                    // parsed, by name or numeric text and ignoring case, which
                                    // also accepts EnumerationsAsIntegers output; any other type
                                    // throws.
                                    if (attr.AttributeType.Name.ToUpper().EndsWith("ENUM"))
                                        attr.Value = Enum.Parse(attr.AttributeType, node.InnerText, true);
                                    else
                                        throw new BaseEntityException("Unhandled DataType Encountered in XMLNode: " + attr.AttributeType.Name);
                                    break;
                            }
                        }
                    }
                }
                // Copying the OID and calling OnAfterLoad(true) rebinds associations to the new
                // identity while keeping the state.
                if (oidString != "")
                {
                    target.OID.CopyFrom(new OID(oidString));
                    target.OnAfterLoad(true);
                }
                if (stateString != "")
                {
                    // State names are parsed ignoring case, matching the PersistState.ToString()
                    // text that ToXml writes under IncludeState.
                    EntityState sourceState = (EntityState)Enum.Parse(typeof(EntityState), stateString, true);
                    IPersistenceHelper tgtPersist = target.PersistenceHelper;
                    tgtPersist.RestoreState(sourceState, true);
                }
            }
            catch (Exception exc)
            {
                throw new BaseEntityException(exc);
            }
        }

        public string OIDToXml()
        {
            return string.Format("<OID>{0}</OID>\n", OID.ToString());
        }

        /// <summary>
        /// Associations are rebound to the new OID before the base notification runs.
        /// </summary>
        public override void OnOIDChanged()
        {
            Associations.RefreshAssociations(this);
            base.OnOIDChanged();
        }

        /// <summary>
        /// Writes one &lt;ForeignKeyName type="fkey"&gt; element per shared source or composite
        /// target association. An attached entity supplies its OID; otherwise a stored
        /// AssociationKey is used. A child's composite target end therefore writes its parent's
        /// OID.
        /// </summary>
        private string AssociationKeysToXml()
        {
            StringBuilder sb = new StringBuilder();

            foreach (Association assoc in Associations)
            {
                if ((assoc.IsSource && assoc.Aggregation == AggregationType.Shared) ||
                    (!assoc.IsSource && assoc.Aggregation == AggregationType.Composite))
                {
                    if (assoc.AsList.Count > 0)
                    {
                        sb.AppendFormat("<{0} type=\"fkey\">{1}</{0}>\n",
                            assoc.ForeignKeyName, assoc.AsObject.OID.ToString());
                    }
                    else
                        if (assoc.AssociationKey != null && assoc.AssociationKey.OBID != Guid.Empty)
                        {
                            sb.AppendFormat("<{0} type=\"fkey\">{1}</{0}>\n",
                                assoc.ForeignKeyName, assoc.AssociationKey.ToString());
                        }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// A data-contract association gets a new IAxDTO of RemoteClassType, stamped with this
        /// branch, stored in AsDCObject; the method then returns null. Any other association builds
        /// a child through CreateAssociated, adds it and returns it.
        /// </summary>
        public virtual DocumentEntity AddAssociated(string Association)
        {
            Association mainAssoc = Associated[Association];
            if(mainAssoc.IsDataContract)
            {
               IAxDTO dtoObj = (IAxDTO) Activator.CreateInstance(mainAssoc.RemoteClassType);
               dtoObj.OID.BranchID = this.OID.BranchID;
               Associated[Association].AsDCObject = dtoObj;
            }
            else
            {
                DocumentEntity newEntity = this.CreateAssociated(Association);
                Associated[Association].AsList.Add(newEntity);
                return newEntity;
            }
            return null;
        }

        /// <summary>
        /// Control creation of an associated document entity
        /// </summary>
        public DocumentEntity CreateAssociated(string Association)
        {
            return this.CreateAssociated(Association, null);
        }

        /// <summary>
        /// The caller chooses the concrete type. IAxDTO is tested first and yields null; a
        /// DocumentEntity is stamped with this branch, added and returned; any other object throws.
        /// </summary>
        public virtual DocumentEntity AddAssociated(string Association, System.Type EntityType)
        {
            object oAny = Activator.CreateInstance(EntityType);
            if (oAny is IAxDTO)
            {
                IAxDTO dtoObj = (IAxDTO)oAny;
                dtoObj.OID.BranchID = this.OID.BranchID;
                Associated[Association].AsDCObject = dtoObj;
            }
            else
            {
                if (oAny is DocumentEntity)
                {
                    DocumentEntity newEntity = (DocumentEntity)oAny;
                    newEntity.SetBranchId(this.OID.BranchID);
                    Associated[Association].AsList.Add(newEntity);
                    return newEntity;
                }
                else
                    throw new BaseEntityException("New associated object is not DTO or Entity");
            }
            return null;
        }

        /// <summary>
        /// Control creation of an associated document entity
        /// </summary>
        /// <param name="Association">Name of association to build instance for</param>
        /// <param name="GeneralisedType">Optional - where a root document is being generalised,
        /// you must indicate the type this derived instance is intended to be</param>
        public DocumentEntity CreateAssociated(string Association, System.Type GeneralisedType)
        {
            // The association's type is resolved through EntityHelper. A concrete type is always
            // used as it is, and GeneralisedType is then ignored; an abstract one needs
            // GeneralisedType. Every failure is rethrown with the association name and type in the
            // message.
            DocumentEntity result = null;
            try
            {
                Association assoc = Associated[Association];

                Type TheType = EntityHelper.GetAssociatedType(assoc, this);

                if (TheType.IsAbstract && GeneralisedType == null)
                    throw new BaseEntityException("Specified Association has generalisations, " +
                        "and the Root class is abstract - specify the generalised type to use");

                if (!TheType.IsAbstract)
                    result = (DocumentEntity)Activator.CreateInstance(TheType);
                else
                    result = (DocumentEntity)Activator.CreateInstance(GeneralisedType);
                // The new entity, and anything it already holds through composites, takes this
                // entity's branch.
                result.SetBranchId(this.OID.BranchID);
            }
            catch (Exception exception)
            {
                string msg = string.Format("Association: {0}, GeneralisedType{1}", Association,
                    (GeneralisedType == null ? "null" : GeneralisedType.ToString()));
                throw new BaseEntityException(msg, exception);

            }
            return result;
        }

        /// <summary>
        /// get the type of the associated object (specifying child/ passive association names
        /// by making use of locality) s
        /// </summary>
        /// <param name="aAssociation">Text of an association (if empty, return the type of the document
        /// being called)</param>
        public Type GetAssociatedType(string aAssociation)
        {
            Association assoc = Associated[aAssociation];
            return EntityHelper.GetAssociatedType(assoc, this);
        }

        /// <summary>
        /// The lookup key is the uppercased source class name, "_", then the uppercased role name,
        /// as in "ORDER_CUSTOMER". Any non-null entry under that key skips the association; a null
        /// table skips nothing.
        /// </summary>
        private bool ShouldSkipAssociation(Association AssocToTest, System.Collections.Hashtable skippableAssociations)
        {
            if (skippableAssociations != null)
            {
                string assocKey = AssocToTest.SourceClassName.ToString().ToUpper() + "_" + AssocToTest.FKRoleName.ToUpper();
                if (skippableAssociations[assocKey] != null)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Builds a new instance of the same runtime type, copies non-null attributes, optionally
        /// copies the key parts, and rebuilds each source association under the flags. Composite
        /// children are copied recursively, while shared entities are attached as they are.
        /// </summary>
        internal DocumentEntity CreateDeepCopy(DeepCopyFlags flags, System.Collections.Hashtable skippableAssociations)
        {
            bool bCheckSkippableAssociations = ((flags & DeepCopyFlags.CheckSkippableAssociations) != 0);
            bool bRetainKeys = ((flags & DeepCopyFlags.RetainKeys) != 0);
            bool bSetStateToNew = ((flags & DeepCopyFlags.SetStateToNew) != 0);
            bool bSkipDeleted = ((flags & DeepCopyFlags.SkipDeleted) != 0);

            // Without RetainKeys, the copy keeps the fresh guid OID from the constructor, so it
            // has its own identity.
            DocumentEntity result = (DocumentEntity)Activator.CreateInstance(GetType());
            CopyAttributes(this, result);
            if (bRetainKeys)
            {
                RetainKeysWhenAssociating(result);
            }

            foreach (Association assoc in Associated)
            {
                AssociateAsRequired(flags, result, bCheckSkippableAssociations, assoc, skippableAssociations, bSkipDeleted);
            }

            // Rebinds the copy's associations and sets it to Browse, before the final state below
            // replaces it.
            result.OnAfterLoad(false);
            // a copy for a new branch makes its versioned entities new; one that is not versioned keeps its state (a stored
            // root given a new single link stays dirty, so its row is rewritten with the link's key)
            if (bSetStateToNew && IsVersioned)
            {
                result.PersistenceHelper.RestoreState(EntityState.New);
            }
            else
            {
                result.PersistenceHelper.RestoreState(this.PersistState, true);
            }

            return result;
        }

        /// <summary>
        /// The skip table is consulted only when CheckSkippableAssociations is set; otherwise every
        /// source association that currently holds an object is rebuilt.
        /// </summary>
        private void AssociateAsRequired(DeepCopyFlags flags, DocumentEntity docEnt, 
            bool checkSkippableAssociations, Association assoc, 
            System.Collections.Hashtable skippableAssociations, bool skipDeleted)
        {
            bool skipAssociation = false;
            if (checkSkippableAssociations)
                skipAssociation = ShouldSkipAssociation(assoc, skippableAssociations);

            if (ShouldAssociate(assoc, skipAssociation))
            {
                if (IsCompositeAssociation(assoc))
                {
                    HandleCompositeAssociations(flags, docEnt, assoc, skippableAssociations, skipDeleted);
                }
                else
                {
                    HandleSharedAssociations(docEnt, assoc, skipDeleted);
                }
            }
        }

        /// <summary>
        /// Only source ends whose AsObject is not null, and that are not skipped, are rebuilt;
        /// target ends are left for the other side to form.
        /// </summary>
        private bool ShouldAssociate(Association assoc, bool skipAssociation)
        {
            return assoc.IsSource && Associated[assoc.Name].AsObject != null && !skipAssociation;
        }

        /// <summary>
        /// Copies the three key parts one by one into the copy's own OID object.
        /// </summary>
        private void RetainKeysWhenAssociating(DocumentEntity docEnt)
        {
            docEnt.OID.OBID = OID.OBID;
            docEnt.OID.BranchID = OID.BranchID;
            docEnt.OID.DateTime = OID.DateTime;
        }

        /// <summary>
        /// Shared entities are not cloned: the copy gets the same instances, deleted ones first
        /// unless skipDeleted is set, and both kinds through AddAssociated. That call changes a
        /// shared instance's branch whenever it differs from the copy's.
        /// </summary>
        private void HandleSharedAssociations(DocumentEntity docEnt, Association assoc, bool skipDeleted)
        {
            if (!skipDeleted)
            {
                foreach (object o in Associated[assoc.Name].AsList.DeletedEntities)
                {
                    DocumentEntity deChild = (DocumentEntity)o;
                    docEnt.AddAssociated(assoc.Name, deChild);
                }
            }

            foreach (object o in Associated[assoc.Name].AsList)
            {
                DocumentEntity deChild = (DocumentEntity)o;
                docEnt.AddAssociated(assoc.Name, deChild);
            }
        }

        /// <summary>
        /// Deleted children are copied before current ones unless skipDeleted is set; flags and
        /// skip table pass down unchanged, so the whole subtree follows the same rules.
        /// </summary>
        private void HandleCompositeAssociations(DeepCopyFlags flags, DocumentEntity docEnt, Association assoc, 
            System.Collections.Hashtable skippableAssociations, bool skipDeleted)
        {
            if (!skipDeleted)
            {
                AssociateDeletedEntities(flags, docEnt, assoc, skippableAssociations);
            }

            AddAssociations(flags, docEnt, assoc, skippableAssociations);
        }

        private void AddAssociations(DeepCopyFlags flags, DocumentEntity docEnt, Association assoc, System.Collections.Hashtable skippableAssociations)
        {
            foreach (DocumentEntity deChild in Associated[assoc.Name].AsList)
            {
                DocumentEntity deChildCopy = deChild.CreateDeepCopy(flags, skippableAssociations);
                docEnt.AddAssociated(assoc.Name, deChildCopy);
            }
        }

        /// <summary>
        /// Any aggregation other than Shared counts as composite and is deep-copied.
        /// </summary>
        private bool IsCompositeAssociation(Association assoc)
        {
            return (Associated[assoc.Name].Aggregation != AggregationType.Shared);
        }

        private void AssociateDeletedEntities(DeepCopyFlags flags, DocumentEntity docEnt, Association assoc, System.Collections.Hashtable skippableAssociations)
        {
            foreach (DocumentEntity deChild in Associated[assoc.Name].AsList.DeletedEntities)
            {
                DocumentEntity deChildCopy = deChild.CreateDeepCopy(flags, skippableAssociations);
                docEnt.AddAssociated(assoc.Name, deChildCopy);
            }
        }

        public DocumentEntity CreateDeepCopy()
        {
            return CreateDeepCopy(DeepCopyFlags.Default, null);
        }

        /// <summary>
        /// Associates Entity under an association that this entity's type does not declare, declaring it first.
        /// </summary>
        public void AddCustomAssociation(string Association, string ClassName, int Multiplicity, AggregationType Agg, bool IsSource, DocumentEntity Entity)
        {
            // The association is declared only the first time its name is seen; the entity, if
            // given, is then added to the end chosen by IsSource.
            if (Associated.CheckAssociation(Association) == null)
                Associated.AddCustom(new AssociationAttribute(Association, ClassName, Multiplicity, Agg, IsSource), this);
            if (Entity != null)
                Associated[Association, IsSource].AsList.Add(Entity);
        }

        public DocumentEntity CreateDeepCopy(DeepCopyFlags flags)
        {
            return CreateDeepCopy(flags, null);
        }

        /// <summary>
        /// Runtime types must match exactly. Null-valued source attributes are skipped, so the
        /// destination keeps its own value. An attribute the destination lacks, for example one
        /// added with AddAttributeInfo, is created with the same name, length and type.
        /// </summary>
        private void CopyAttributes(DocumentEntity Source, DocumentEntity Destination)
        {
            if (Source.GetType() != Destination.GetType())
                throw new BaseEntityException("Source Entity Type != Destination Entity Type");

            foreach (EntityAttribute attr in Source.Attributes)
            {
                if (attr.Value != null)
                {
                    if (!Destination.Attributes.Contains(attr.Name))
                    {
                        EntityAttribute newAttribute = new EntityAttribute(attr.Name, attr.MaxLength, attr.AttributeType);
                        Destination.Attributes.Add(attr.Name, newAttribute);
                    }
                    Destination.Attributes[attr.Name].Value = attr.Value;
                }
            }
        }

        /// <summary>
        /// The entity is added first, then given this branch, recursively, only when its branch
        /// differs.
        /// </summary>
        public virtual DocumentEntity AddAssociated(string Association, DocumentEntity Entity)
        {
            Associated[Association].AsList.Add(Entity);
            if (Entity.OID.BranchID != this.OID.BranchID)
                Entity.SetBranchId(this.OID.BranchID);
            return Entity;
        }

        /// <summary>
        /// A DTO is accepted only on a data-contract association: it is stored in AsDCObject, given
        /// this branch, and null is returned.
        /// </summary>
        public virtual DocumentEntity AddAssociated(string Association, IAxDTO DTO)
        {
            if (Associated[Association].IsDataContract)
            {
                Associated[Association].AsDCObject = DTO;
                if (DTO.OID.BranchID != this.OID.BranchID)
                    DTO.OID.BranchID = this.OID.BranchID;

                return null;
            }
            else
                throw new BaseEntityException("Adding associated DTO instead of Entity is forbidder");
        }

        public AssociationList Associated
        {
            get { return this.Associations; }
        }

        /// <summary>
        /// Flattens the tree: a live entity comes before its children, and a deleted one after all
        /// of its own descendants. For a live root R with a deleted child D that holds E, the order
        /// is R, E, D.
        /// </summary>
        public EntityList GetEntityGroupList()
        {
            EntityList list = new EntityList(0, typeof(DocumentEntity), null);

            AddRecursive(list, this);

            return list;
        }

        private void AddRecursive(EntityList entList, DocumentEntity ent)
        {
            if (ent.PersistState != EntityState.Deleted)
                entList.Add(ent);

            // the composite links and the shared lists (their members are children, as 075 loads them); a single shared link
            // only names another entity, unless that one is new, held by this one alone (an image header's content)
            foreach (Association assoc in ent.Associated)
                if (assoc.IsSource)
                    if (assoc.Aggregation == AggregationType.Composite || assoc.Multiplicity != 1 || (assoc.AsList.Count > 0 && ((DocumentEntity)assoc.AsList[0]).PersistState == EntityState.New))
                        if (assoc.AsList.Count > 0 || assoc.AsList.DeletedCount > 0)
                        {
                            // Deleted children are visited before the current ones within each
                            // association.
                            foreach (object o in assoc.AsList.DeletedEntities)
                            {
                                DocumentEntity de = (DocumentEntity)o;
                                AddRecursive(entList, de);
                            }

                            foreach (object o in assoc.AsList)
                            {
                                DocumentEntity de = (DocumentEntity)o;
                                AddRecursive(entList, de);
                            }
                        }

            if (ent.PersistState == EntityState.Deleted)
                entList.Add(ent);
        }

        /// <summary>
        /// Builds a plain DocumentEntity whose attributes are declared from the array by name,
        /// length and type; the values are not taken over.
        /// </summary>
        public static DocumentEntity CreateCustomEntity(EntityAttribute[] CustomAttributes)
        {
            DocumentEntity result = new DocumentEntity();
            foreach (EntityAttribute attr in CustomAttributes)
                result.AddAttributeInfo(attr.Name, attr.MaxLength, attr.AttributeType);
            return result;
        }

        #region IComparable Members

        /// <summary>
        /// While SortAttribute is null, CompareTo reports every pair of entities as equal.
        /// </summary>
        private string m_SortAttribute;
        private bool m_SortCaseInsensitive = false;
        private bool m_SortAscending = true;

        public string SortAttribute
        {
            get { return m_SortAttribute; }
            set { m_SortAttribute = value; }
        }

        /// <summary>
        /// Compare objects, ignoring case - only used when justified comparator is used
        /// </summary>
        public bool SortCaseInsensitive
        {
            get { return m_SortCaseInsensitive; }
            set { m_SortCaseInsensitive = value; }
        }


        /// <summary>
        /// When true, sort attribute ascending
        /// </summary>
        public bool SortAscending
        {
            get { return m_SortAscending; }
            set { m_SortAscending = value; }
        }

        public int CompareTo(object obj)
        {
            int iResult = 0;
            bool bLHSisNull = false;
            bool bRHSisNull = false;

            // This return comes before the direction flip, so a null argument ranks below this
            // entity whatever SortAscending says.
            if (obj == null)
                return 1;

            if (!(obj is DocumentEntity))
            {
                iResult = 1;
            }
            else if (m_SortAttribute == null)
            {
                iResult = 0;
            }
            else
            {
                if ((obj as DocumentEntity).Attributes[m_SortAttribute] == null
                    || (obj as DocumentEntity).Attributes[m_SortAttribute].Value == null)
                    bRHSisNull = true;

                if ((Attributes[m_SortAttribute] == null)
                    || (Attributes[m_SortAttribute].Value == null))
                    bLHSisNull = true;

                if (bRHSisNull && bLHSisNull)
                    iResult = 0;
                else if (bRHSisNull == true)
                    iResult = 1;
                else if (bLHSisNull == true)
                    iResult = -1;
                else
                {
                    // The right-hand value is cast to the left attribute's type, so both entities
                    // must hold the same type under this name.
                    string attrTypeName = Attributes[m_SortAttribute].AttributeType.FullName;
                    if (attrTypeName != null)
                    {
                        switch (attrTypeName)
                        {
                            // Native Types
                            case "System.DateTime":
                                iResult = ((DateTime)Attributes[m_SortAttribute].Value).CompareTo((DateTime)((DocumentEntity)obj).Attributes[m_SortAttribute].Value);
                                break;
                            case "System.Boolean":
                                iResult = ((bool)Attributes[m_SortAttribute].Value).CompareTo((bool)((DocumentEntity)obj).Attributes[m_SortAttribute].Value);
                                break;
                            case "System.Int32":
                                int a = (int)Attributes[m_SortAttribute].Value;
                                iResult = a.CompareTo((int)((DocumentEntity)obj).Attributes[m_SortAttribute].Value);
                                break;
                            case "System.Int64":
                                long c = (long)Attributes[m_SortAttribute].Value;
                                iResult = c.CompareTo((long)((DocumentEntity)obj).Attributes[m_SortAttribute].Value);
                                break;
                            case "System.Double":
                                iResult = ((Double)Attributes[m_SortAttribute].Value).CompareTo((Double)((DocumentEntity)obj).Attributes[m_SortAttribute].Value);
                                break;

                            // Non-Native Types
                            case "Garvidor.Common.BaseEntities.Currency":
                                iResult = ((Currency)Attributes[m_SortAttribute].Value).ToDouble(null).CompareTo(((Currency)((DocumentEntity)obj).Attributes[m_SortAttribute].Value).ToDouble(null));
                                break;

                            default:

                                // Both texts are uppercased with the current culture before the
                                // ordinal-free string comparison.
                                if (m_SortCaseInsensitive)
                                {
                                    string sLhV = Attributes[m_SortAttribute].Text.ToUpper();	// to Upper saves memory...
                                    string sRhV = ((DocumentEntity)obj).Attributes[m_SortAttribute].Text.ToUpper();	// to Upper saves memory...
                                    iResult = sLhV.CompareTo(sRhV);
                                }
                                else
                                    iResult = Attributes[m_SortAttribute].Text.CompareTo(((DocumentEntity)obj).Attributes[m_SortAttribute].Text);
                                break;
                        }
                    }
                }
            }
            // The sign flips last: Int32 values 3 against 5 give a negative result, and with
            // SortAscending false it becomes positive, so 3 sorts after 5.
            if (m_SortAscending == false)
                iResult *= -1;
            return iResult;

        }

        #endregion
    }
}
