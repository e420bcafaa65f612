using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace AlleVo.SecondaryControls.Camera
{
    /// <summary>
    /// Holder for filter's information.
    /// </summary>
    /// 
    /// <remarks><para>The structure is used to hold information about particular
    /// DirectShow registered filter. By moniker string of a filter one can create the filter,
    /// which may be used later for devices enumeration, video sources creation, etc.
    /// Displayable name of a filter may be used for information display.</para></remarks>
    /// 
    public class FilterInfo : IComparable
    {
        private readonly string _name;
        private readonly string _monikerString;

        /// <summary>
        /// These two imports turn a moniker string back into an IMoniker. Both return an HRESULT,
        /// and only 0 (S_OK) is treated as success.
        /// </summary>
        [DllImport("ole32.dll")]
        public static extern int CreateBindCtx(int reserved, out IBindCtx ppbc);

        [DllImport("ole32.dll", CharSet = CharSet.Unicode)]
        public static extern int MkParseDisplayName(IBindCtx pbc, string szUserName, ref int pchEaten, out IMoniker ppmk);

        /// <summary>
        /// Initializes a new instance of the <see cref="FilterInfo"/> class.
        /// </summary>
        /// 
        /// <param name="monikerString">Filter's moniker string.</param>
        /// 
        public FilterInfo(string monikerString)
        {
            _monikerString = monikerString;
            // The name is resolved once, here, by parsing and binding the moniker string again. If
            // it cannot be read, Name is an empty string.
            _name = GetName(monikerString);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FilterInfo"/> class.
        /// </summary>
        /// 
        /// <param name="moniker">Moniker interface of a filter.</param>
        /// 
        internal FilterInfo(IMoniker moniker) : this(GetMonikerString(moniker)) { }

        /// <summary>
        /// Filter's name.
        /// </summary>
        /// 
        /// <remarks>The property keeps filter's name, which may used for UI purposes.</remarks>
        /// 
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Filter's moniker string.
        /// </summary>
        /// 
        /// <remarks>The string is used to create filters - two filters created by one moniker
        /// string are identical.</remarks>
        /// 
        public string MonikerString
        {
            get { return _monikerString; }
        }

        /// <summary>
        /// Create filter from its moniker string.
        /// </summary>
        /// 
        /// <param name="filterMoniker">Filter's moniker string.</param>
        /// 
        /// <returns>Returns the interface to the filter or <see langword="null"/> if the filter can't be created.</returns>
        /// 
        /// <remarks>Each filter has its unique moniker string, which is used to create an instance of the filter.</remarks>
        /// 
        internal static IBaseFilter CreateFilter(string filterMoniker)
        {
            object obj = null;
            IBindCtx bindCtx = null;
            IMoniker pmk = null;
            int pchEaten = 0;

            // Each step runs only when the previous call returned 0. A failed context or parse
            // skips the bind, so obj stays null.
            if (CreateBindCtx(0, out bindCtx) == 0)
            {
                if (MkParseDisplayName(bindCtx, filterMoniker, ref pchEaten, out pmk) == 0)
                {
                    Guid riid = typeof(IBaseFilter).GUID;
                    pmk.BindToObject(null, null, ref riid, out obj);
                    // The moniker and bind context are released here. The bound filter in obj is
                    // handed to the caller, who owns that reference.
                    Marshal.ReleaseComObject(pmk);
                }
                Marshal.ReleaseComObject(bindCtx);
            }

            // The "as" cast gives null when nothing was bound or the object does not implement
            // IBaseFilter.
            return obj as IBaseFilter;
        }

        /// <summary>
        /// Get moniker's string (DisplayName).
        /// </summary>
        /// 
        /// <param name="moniker">Moniker to get string for.</param>
        /// 
        /// <returns>Returns moniker's DisplayName.</returns>
        ///
        private static string GetMonikerString(IMoniker moniker)
        {
            string str = "";
            moniker.GetDisplayName(null, null, out str);
            return str;
        }

        /// <summary>
        /// Get moniker's name (FriendlyName).
        /// </summary>
        /// 
        /// <param name="moniker">The moniker to get name for.</param>
        /// 
        /// <returns>Returns the moniker's FriendlyName, or an empty string if it can't be read.</returns>
        private static string GetName(IMoniker moniker)
        {
            object bagObj = null;

            try
            {
                Guid bagId = typeof(IPropertyBag).GUID;
                moniker.BindToStorage(null, null, ref bagId, out bagObj);

                IPropertyBag bag = (IPropertyBag)bagObj;
                object val = "";

                // Read reports failure through its HRESULT. A nonzero value is turned into an
                // exception so it lands in the catch below.
                int hr = bag.Read("FriendlyName", ref val, IntPtr.Zero);
                if (hr != 0)
                {
                    Marshal.ThrowExceptionForHR(hr);
                }

                string ret = (string)val;
                // A null or empty FriendlyName is handled the same way as a failed read.
                if ((ret == null) || (ret.Length < 1))
                {
                    throw new ApplicationException();
                }
                return ret;
            }
            catch (Exception)
            {
            }
            finally
            {
                // This releases the property bag on both the success and failure paths. It runs
                // after the return value has been taken.
                if (bagObj != null)
                {
                    Marshal.ReleaseComObject(bagObj);
                    bagObj = null;
                }
            }

            // This is reached only after a caught failure, so a name that cannot be read yields an
            // empty string, not an exception.
            return string.Empty;
        }

        /// <summary>
        /// Get moniker's name (FriendlyName).
        /// </summary>
        /// 
        /// <param name="monikerString">The moniker to get name for.</param>
        /// 
        /// <returns>Returns the moniker's FriendlyName.</returns>
        /// 
        /// <remarks>The method helps to get name of a filter by its moniker string.</remarks>
        /// 
        private static string GetName(string monikerString)
        {
            IBindCtx bindCtx = null;
            IMoniker moniker = null;
            string name = "";
            int n = 0;

            if (CreateBindCtx(0, out bindCtx) == 0)
            {
                // Same pattern as CreateFilter. If any step fails, the name stays "".
                if (MkParseDisplayName(bindCtx, monikerString, ref n, out moniker) == 0)
                {
                    name = GetName(moniker);

                    Marshal.ReleaseComObject(moniker);
                    moniker = null;
                }
                Marshal.ReleaseComObject(bindCtx);
                bindCtx = null;
            }

            return name;
        }

        #region Implementation of IComparable

        public int CompareTo(object value)
        {
            // A non-FilterInfo argument makes this cast throw. A null argument passes the cast and
            // sorts before this item.
            FilterInfo item = (FilterInfo)value;
            if (item == null)
                return 1;

            // Name is never null because GetName falls back to an empty string. This is a
            // culture-sensitive comparison of display names.
            return this.Name.CompareTo(item.Name);
        }

        #endregion

    }
}
