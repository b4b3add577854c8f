/*
 * Base for property-grid objects whose display name, description and category are looked up in a
 * resource table instead of being shown as written. Each subclass supplies a key prefix and a
 * ResourceManager. A key is the prefix, a kind marker and the property name, so prefix LoadData
 * and property LoadSpeed give LoadDataName_LoadSpeed.
 */
using System.Resources;
using CustomControls.ApplicationBlocks;

namespace BelveVik.PropertyGridProperties
{
    public abstract class PropertyBaseClass : DynamicTypeDescriptor
    {
        #region Public properties

        protected abstract string ResourcePrefix
        {
            get;
        }

        protected abstract ResourceManager ResourceManager
        {
            get;
        }

        #endregion
        #region Public methods

        /// <summary>
        /// A missing name is shown as "Empty: " plus the property name; descriptions and categories
        /// have no such fallback and come back null when the key is absent.
        /// </summary>
        public override string GetLocalizedName(string name)
        {
            string str = GetResourceString(ResourcePrefix + "Name_" + name);
            if (str == null)
            {
                return "Empty: " + name;
            }
            else
            {
                return str;
            }
        }

        public override string GetLocalizedDescription(string description)
        {
            return GetResourceString(ResourcePrefix + "Desc_" + description);
        }

        public override string GetLocalizedCategory(string category)
        {
            return GetResourceString(ResourcePrefix + "Category_" + category);
        }
        #endregion
        #region Private methods

        private string GetResourceString(string key)
        {
            return ResourceManager.GetString(key);
        }

        #endregion
    }
}
