/*
 * Code-behind for a user control whose layout comes entirely from its XAML resource, which the
 * constructor loads through InitializeComponent. The _contentLoaded flag makes that load happen at
 * most once per instance.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace UserRun.UserControls
{
	public class logo_pritazo : UserControl, IComponentConnector
	{
		private bool _contentLoaded;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public logo_pritazo()
		{
			this.InitializeComponent();
		}
		[DebuggerNonUserCode, GeneratedCode("PresentationBuildTasks", "4.0.0.0"), MethodImpl(MethodImplOptions.NoInlining)]
		public void InitializeComponent()
		{
			if (this._contentLoaded)
			{
				return;
			}
			this._contentLoaded = true;
			Uri resourceLocator = new Uri("/aSCREEN;component/usercontrols/logo_pritazo.xaml", UriKind.Relative);
			Application.LoadComponent(this, resourceLocator);
		}
		/// <summary>
		/// No named elements or event handlers are wired here, and any call only marks the content
		/// as loaded.
		/// </summary>
		[DebuggerNonUserCode, GeneratedCode("PresentationBuildTasks", "4.0.0.0"), MethodImpl(MethodImplOptions.NoInlining), EditorBrowsable(EditorBrowsableState.Never)]
		void IComponentConnector.Connect(int connectionId, object target)
		{
			this._contentLoaded = true;
		}
	}
}
