using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The forms share one message loop and the program's static state: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives forms as a user would: answers the modal dialogs a job opens and raises the events of its controls.
/// </summary>
internal static class FormDriver
{
	private static readonly System.Collections.Generic.Dictionary<Form, DateTime> dictModalSince = new System.Collections.Generic.Dictionary<Form, DateTime>();
	private static System.Threading.Timer clsWatchdog;

	/// <summary>
	/// A modal form that no test answers would stop the whole run: after a minute it is closed, and its test fails.
	/// </summary>
	[System.Runtime.CompilerServices.ModuleInitializer]
	internal static void vStartWatchdog()
	{
		clsWatchdog = new System.Threading.Timer(o =>
		{
			try
			{
				foreach (Form clsModal in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
				{
					if (!dictModalSince.ContainsKey(clsModal))
						dictModalSince[clsModal] = DateTime.Now;
					else if (DateTime.Now - dictModalSince[clsModal] > TimeSpan.FromMinutes(1))
						clsModal.BeginInvoke((Action)(() => clsModal.DialogResult = DialogResult.Cancel));
				}
			}
			catch (InvalidOperationException) { }
		}, null, 10000, 10000);
	}

	/// <summary>Runs the job; each modal form it opens is given to answer, which closes it.</summary>
	internal static T Answer<T>(Func<T> job, Action<Form> answer)
	{
		EventHandler idle = (s, e) =>
		{
			Form clsModal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
			if (clsModal != null)
				answer(clsModal);
		};
		Application.Idle += idle;
		try { return job(); }
		finally { Application.Idle -= idle; }
	}

	internal static object Field(object clsObject, string szName)
	{
		return clsObject.GetType().GetField(szName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(clsObject);
	}

	/// <summary>Raises a protected On... event method of a control, e.g. OnLinkClicked.</summary>
	internal static void Raise(object clsControl, string szOnMethod, EventArgs clsArgs)
	{
		clsControl.GetType().GetMethod(szOnMethod, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { clsArgs.GetType() }, null).Invoke(clsControl, new object[] { clsArgs });
	}
}

namespace System.Runtime.CompilerServices
{
	[AttributeUsage(AttributeTargets.Method)]
	internal sealed class ModuleInitializerAttribute : Attribute { }
}
