/*
 * A list of SoftStarterDataType that adds only a parameterless constructor.
 */
using System.Collections.Generic;

namespace BelveVik.Softstarter
{
    public class SoftStarterListClass : List<SoftStarterDataType>
    {
        public SoftStarterListClass()
            : base()
        {
        }
    }
}
