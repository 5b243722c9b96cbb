// Stand-in for the Unity engine's bridge to the phone's Java (a device, which cannot be had here):
// java.util.Locale's default locale is answered from this machine's culture; any other class
// throws, as it does off Android.
using System;
using System.Globalization;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        private readonly CultureInfo locale;

        internal AndroidJavaObject(CultureInfo locale)
        {
            this.locale = locale;
        }

        /// <summary>
        /// getLanguage gives Android's "in" for Indonesian; the root locale answers "".
        /// </summary>
        public T Call<T>(string methodName)
        {
            string answer;
            if (methodName == "getLanguage")
                answer = locale.Name.Length == 0 ? string.Empty : locale.TwoLetterISOLanguageName == "id" ? "in" : locale.TwoLetterISOLanguageName;
            else if (methodName == "getISO3Language")
                answer = locale.Name.Length == 0 ? string.Empty : locale.ThreeLetterISOLanguageName;
            else
                throw new Exception("java.lang.NoSuchMethodError: " + methodName);
            return (T)(object)answer;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(null)
        {
            if (className != "java.util.Locale")
                throw new Exception("java.lang.ClassNotFoundException: " + className);
        }

        public T CallStatic<T>(string methodName)
        {
            if (methodName != "getDefault")
                throw new Exception("java.lang.NoSuchMethodError: " + methodName);
            return (T)(object)new AndroidJavaObject(CultureInfo.CurrentCulture);
        }
    }
}
