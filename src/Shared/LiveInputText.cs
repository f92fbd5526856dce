/*
 * Renders a text input that writes to the bound form value on every keystroke (oninput) rather
 * than on change, reusing InputText's attributes and CSS class.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Forms;

namespace CHN.Blazor.Shared
{
    
    public class LiveInputText :InputText
    {
        protected override void BuildRenderTree (RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "input");
            // Added first so the class, value and oninput set after it override any duplicates.
            __builder.AddMultipleAttributes(1, base.AdditionalAttributes);
            __builder.AddAttribute(2, "class", base.CssClass);
            __builder.AddAttribute(3, "value", global::Microsoft.AspNetCore.Components.BindConverter.FormatValue(base.CurrentValueAsString, null));
            // Setting CurrentValueAsString updates the bound value and notifies the edit context,
            // so validation runs per keystroke.
            __builder.AddAttribute(4, "oninput", global::Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder(this, __value => base.CurrentValueAsString = __value, base.CurrentValueAsString, null));
            // Marks value as updated by this handler, keeping the browser's text and render tree
            // in sync.
            __builder.SetUpdatesAttributeName("value");
            __builder.CloseElement();
        }
    }
}
