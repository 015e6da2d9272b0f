// Stand-in for Unity's AndroidJavaObject and AndroidJavaClass (plain: off Android there is no Java VM; every call
// is logged and does nothing, and a call with a result returns the default value).
namespace UnityEngine
{
	public class AndroidJavaObject
	{
		readonly string m_ClassName;

		internal AndroidJavaObject(string className) { m_ClassName = className; }

		void NoJava(string member) { Debug.Log("No Java VM on this platform: " + m_ClassName + "." + member + " not called"); }

		public void Call(string methodName, params object[] args) { NoJava(methodName); }
		public ReturnType Call<ReturnType>(string methodName, params object[] args) { NoJava(methodName); return default(ReturnType); }
		public void CallStatic(string methodName, params object[] args) { NoJava(methodName); }
		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) { NoJava(methodName); return default(ReturnType); }
		public FieldType GetStatic<FieldType>(string fieldName) { NoJava(fieldName); return default(FieldType); }

		public override string ToString() { return m_ClassName; }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
