/*
 * Renders LiveInputText inside a hand-built EditForm bound to the model's Name, sends only an
 * input event and checks that the typed text reached the model.
 */
using System;
using System.Linq.Expressions;
using Bunit;
using CHN.Blazor.Shared;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Xunit;

namespace CHN.Tests
{
	/// <summary>
	/// LiveInputText inside a form.
	/// </summary>
	public class LiveInputTextTests : BunitContext
	{
		private class Model
		{
			public string Name { get; set; } = "";
		}

		/// <summary>
		/// An input event, without a change event, writes the bound property at once.
		/// </summary>
		[Fact]
		public void InputEventUpdatesBoundValue()
		{
			var model = new Model();
			var form = Render<EditForm>(parameters => parameters
				.Add(editForm => editForm.Model, model)
				.Add(editForm => editForm.ChildContent, (EditContext context) => builder =>
				{
					// These three attributes are what @bind-Value generates; ValueChanged is the
					// only way typed text reaches model.Name.
					builder.OpenComponent<LiveInputText>(0);
					builder.AddAttribute(1, "Value", model.Name);
					builder.AddAttribute(2, "ValueChanged", EventCallback.Factory.Create<string>(model, value => model.Name = value));
					builder.AddAttribute(3, "ValueExpression", (Expression<Func<string>>)(() => model.Name));
					builder.CloseComponent();
				}));
			// Input fires no change event, so the assertion holds only if the component writes its
			// value on input.
			form.Find("input").Input("C6H6");
			Assert.Equal("C6H6", model.Name);
		}
	}
}
