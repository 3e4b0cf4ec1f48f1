using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ANB_CaseManagement.Tests
{
	/// <summary>
	/// Plays the user in the modal dialogs that a test's action opens. A timer on the test's
	/// thread (it ticks inside the modal loops) offers the topmost modal form to the next step
	/// until that step returns true; a step's clicks run after the tick, through BeginInvoke.
	/// A form that no step takes within 30 seconds is closed, so the test fails instead of hanging.
	/// </summary>
	internal sealed class ModalDriver : IDisposable
	{
		private readonly Queue<Func<Form, bool>> m_steps;
		private readonly Timer m_timer = new Timer();
		private DateTime m_dtLastStep = DateTime.Now;
		/// <summary>
		/// The text of each message box answered, in order.
		/// </summary>
		public readonly List<string> Messages = new List<string>();

		public ModalDriver(params Func<Form, bool>[] steps)
		{
			m_steps = new Queue<Func<Form, bool>>(steps);
			m_timer.Interval = 50;
			m_timer.Tick += delegate
			{
				Form top = null;
				foreach (Form form in Application.OpenForms)
				{
					if (form.Modal && form.Visible)
						top = form;
				}
				if (top == null)
					return;
				if (m_steps.Count > 0 && m_steps.Peek()(top))
				{
					m_steps.Dequeue();
					m_dtLastStep = DateTime.Now;
				}
				else if ((DateTime.Now - m_dtLastStep).TotalSeconds > 30)
				{
					top.Close();
					m_dtLastStep = DateTime.Now;
				}
			};
			m_timer.Start();
		}

		public void Add(Func<Form, bool> step)
		{
			m_steps.Enqueue(step);
		}

		public static T Find<T>(Form form, string sName) where T : Control
		{
			Control[] found = form.Controls.Find(sName, true);
			return found.Length > 0 ? (T)found[0] : null;
		}

		public static void Click(Control button)
		{
			button.BeginInvoke((MethodInvoker)delegate { ((Button)button).PerformClick(); });
		}

		/// <summary>
		/// On an enabled form of type T: check it, then click the named button.
		/// </summary>
		public static Func<Form, bool> On<T>(Func<T, bool> check, string sButton) where T : Form
		{
			return form =>
			{
				if (!(form is T) || !form.Enabled || !check((T)form))
					return false;
				Click(Find<Button>(form, sButton));
				return true;
			};
		}

		public static Func<Form, bool> On<T>(string sButton) where T : Form
		{
			return On<T>(form => true, sButton);
		}

		/// <summary>
		/// Answers a message box with the button of that text and keeps its message.
		/// </summary>
		public Func<Form, bool> Answer(string sButton)
		{
			return form =>
			{
				FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				if (text == null)
					return false;
				Messages.Add((string)text.GetValue(form));
				foreach (Control control in form.Controls)
				{
					if (control is Button && control.Text.Replace("&", "") == sButton)
						Click(control);
				}
				return true;
			};
		}

		/// <summary>
		/// Every step has been taken.
		/// </summary>
		public void Dispose()
		{
			m_timer.Dispose();
			Assert.Empty(m_steps);
		}
	}
}
