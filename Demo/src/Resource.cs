using System.Globalization;
using System.Reflection;
using System.Resources;

namespace MindFusion.Scheduling.WinForms.Samples.Demo
{
    /// <summary>
    /// Wraps a single ResourceManager for the Demo's Global resources, created on first use and
    /// shared by all static lookups.
    /// </summary>
    internal sealed class Resource
    {
        #region Private Fields and Constructors
        
        private static Resource	_instance;
        private ResourceManager	_manager;
        
        /// <summary>
        /// Construct a new localizable resource.
        /// </summary>
        private Resource()
        {
            // The base name must match the embedded resource's full manifest name, and it is
            // looked up in the assembly that defines this class.
            _manager = new ResourceManager("MindFusion.Scheduling.WinForms.Samples.Demo.Global", this.GetType().Assembly);
        }
        
        /// <summary>
        /// Return the singleton resource instance.
        /// </summary>
        private static Resource Instance()
        {
            if (_instance == null)
            {
                // The second null check inside the lock stops two threads that both saw null from
                // each creating an instance.
                lock (typeof(Resource))
                {
                    if (_instance == null)
                    {
                        _instance = new Resource();
                    }
                }
            }
            return _instance;
        }
        
        #endregion Private Fields and Constructors
        
        #region Public methods GetString(string name), GetString(CultureInfo culture, string name)
        
        /// <summary>
        /// Return a string from the resource. Returns null if 
        /// the resource key is invalid.
        /// </summary>
        public static string GetString(string name)
        {
            // A null culture lets ResourceManager use the current UI culture.
            return GetString(null, name);
        }
		
        /// <summary>
        /// Return a string from the resource. Returns null if 
        /// the resource key is invalid.
        /// </summary>
        public static string GetString(CultureInfo culture, string name)
        {
            Resource rs = Instance();
            return (rs == null) ? null : rs._manager.GetString(name, culture);
        }

        #endregion

        #region Public methods GetString(string name, params object[] args), GetString(CultureInfo culture, string name, params object[] args)
        
        /// <summary>
        /// Return a formatted string from the resource. Returns null 
        /// if the resource key is invalid.
        /// </summary>
        public static string GetString(string name, params object[] args)
        {
            return GetString(null, name, args);
        }
		
        /// <summary>
        /// Return a formatted string from the resource. Return 
        /// null if the resource key is invalid.
        /// </summary>
        public static string GetString(CultureInfo culture, string name, params object[] args)
        {
            Resource rs = Instance();
            if (rs == null)
            {
                return null;
            }
            
            string str = rs._manager.GetString(name, culture);
            // Formatting only happens when the key is found and arguments are given, so a missing
            // key gives null and a resource text read without arguments keeps any braces as they
            // are. For example, a text of "{0} items" with argument 3 gives "3 items".
            if (str != null && args != null && args.Length > 0)
            {
                return string.Format(str, args);
            }
			
            return str;
        }

        #endregion
        
        #region Public methods GetObject (string name) and GetObject (CultureInfo culture, string name)
		
        /// <summary>
        /// Return an object from the resource. Returns null if 
        /// the resource key is invalid.
        /// </summary>
        public static object GetObject(string name) 
        {
            return GetObject(null, name);
        }
		
        /// <summary>
        /// Return an object from the resource. Returns null if 
        /// the resource key is invalid.
        /// </summary>
        public static object GetObject(CultureInfo culture, string name) 
        {
            Resource rs = Instance();
            return (rs == null) ? null : rs._manager.GetObject(name, culture);
        }

        #endregion
    }
}
