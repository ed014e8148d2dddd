/*
 * Property-only attribute that carries a true or false set by its constructor and read back
 * through BrowseComputers.
 */
using System;

namespace BaseData.UITypeEditors
{
		[AttributeUsage( AttributeTargets.Property )]
		public sealed class	BrowseComputersAttribute : Attribute
		{
			private bool browseComputers;

			public BrowseComputersAttribute(bool browseComputers)
			{
				this.browseComputers = browseComputers;
			}

			public bool BrowseComputers
			{
                get
                {
                    return this.browseComputers;
                }
			}
		}
}
