/*
 * Renders the page at route / as a form with three areas: a sum-formula box whose parsed form,
 * molecular weight and element percentages appear live, five measured-percentage boxes with a
 * deviation list, and two impurity blocks with a Recalculate button. Every input writes straight
 * into the string fields of Index, and each render calls MolForm again on the current values, so
 * the displayed figures track the latest text. Clicking Recalculate runs the asynchronous solve in
 * Recalculate, whose output text is shown at the bottom with its line breaks kept.
 */
using Microsoft.AspNetCore.Components;
using System;
using CHN.Shared;

namespace CHN.Blazor.Pages
{
    [Route("/")]


    public partial class Index : ComponentBase
    {
        /// <summary>
        /// Each frame gets a fixed sequence number; Blazor's diff matches old and new frames by
        /// these numbers, so the same number must mark the same place in the tree on every render,
        /// including inside loops and conditional blocks.
        /// </summary>
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            // Outermost container; every OpenElement below is paired with a CloseElement, and the
            // last close at the end of the method ends this div.
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "class", "container");
            // Literal whitespace between elements; it carries no data and only affects spacing in
            // the DOM.
            __builder.AddMarkupContent(2, "\r\n\t");
            // Static headings and labels go in as raw markup because they never change between
            // renders.
            __builder.AddMarkupContent(3, "<p class=\"h3\">Sum Formula</p>\r\n\t");
            __builder.OpenElement(4, "div");
            __builder.AddAttribute(5, "class", "form-group");
            __builder.AddMarkupContent(6, "\r\n\t\t");
            __builder.AddMarkupContent(7, "<label for=\"sumFormula\">Sum Formula</label>\r\n\t\t");
            // The sum-formula input is the only one wired to oninput as well as onchange.
            __builder.OpenElement(8, "input");
            __builder.AddAttribute(9, "type", "text");
            __builder.AddAttribute(10, "class", "form-control");
            __builder.AddAttribute(11, "id", "sumFormula");
            __builder.AddAttribute(12, "aria-describedby", "sumFormulaHelp");
            // oninput fires on every keystroke and stores the box text via ToString, and the event
            // triggers a re-render, so the parsed formula and composition below update while the
            // user types.
            __builder.AddAttribute(13, "oninput", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.ChangeEventArgs>(this, (Microsoft.AspNetCore.Components.ChangeEventArgs e) =>
            {
                sumFormula = e.Value.ToString();
                return;
            }
            )
            );
            // For a string, FormatValue returns the value itself, so the box shows the current
            // sumFormula.
            __builder.AddAttribute(14, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(sumFormula));
            // onchange stores the value again when the edit is committed, which for this box
            // repeats what oninput already wrote.
            __builder.AddAttribute(15, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder<string>(this, __value =>
            {
                sumFormula = __value;
                return;
            }
            , sumFormula));
            // Tells the renderer that the handler above updates the value attribute, so it can
            // keep the DOM value in step with the field instead of overwriting the user's text.
            __builder.SetUpdatesAttributeName("value");
            __builder.CloseElement();
            __builder.AddMarkupContent(16, "\r\n\t\t");
            // The help text is tied to the input above through its aria-describedby id.
            __builder.AddMarkupContent(17, "<small id=\"sumFormulaHelp\" class=\"form-text text-muted\">Enter the sum formula of interest.</small>\r\n\t");
            __builder.CloseElement();
            __builder.AddMarkupContent(18, "\r\n");
            // Shorter inputs are skipped, so one- and two-character formulas never reach
            // MolForm.Parse, MolWeight or Composition. Null and empty also stop here.
            if (!String.IsNullOrEmpty(sumFormula) && sumFormula.Length > 2)
            {
                __builder.AddMarkupContent(19, "\t\t");
                __builder.OpenElement(20, "p");
                // Plain text content, escaped by the renderer, unlike the AddMarkupContent
                // strings.
                __builder.AddContent(21, "Parsed Sum Formula: ");
                // Parse, MolWeight and Composition all run again on every render of the page,
                // including renders caused by committing any other box.
                __builder.AddContent(22, MolForm.Parse(sumFormula));
                __builder.AddContent(23, " - Molecular Weight: ");
                // Molecular weight of the typed formula by itself, without any impurity.
                __builder.AddContent(24, MolForm.MolWeight(sumFormula));
                __builder.AddContent(25, " ");
                __builder.CloseElement();
                __builder.AddMarkupContent(26, "\r\n\t\t");
                // The list gets one li per entry of Composition's result, in the order that result
                // enumerates.
                __builder.OpenElement(27, "ul");
                __builder.AddMarkupContent(28, "\r\n");
                // Lists the theoretical percentage of each element as returned by Composition for
                // the formula alone.
                foreach (var pair in MolForm.Composition(sumFormula))
                {
                    // Each item reuses sequence numbers 29 to 34; without keys, items are matched
                    // in order between renders.
                    __builder.AddMarkupContent(29, "\t\t\t\t");
                    __builder.OpenElement(30, "li");
                    // Key and value go in as separate text frames, so an item reads as the element
                    // symbol, then " [%]: ", then the percentage.
                    __builder.AddContent(31, pair.Key);
                    __builder.AddContent(32, " [%]: ");
                    __builder.AddContent(33, pair.Value);
                    __builder.CloseElement();
                    __builder.AddMarkupContent(34, "\r\n");
                }
                __builder.AddMarkupContent(35, "\t\t");
                __builder.CloseElement();
                __builder.AddMarkupContent(36, "\r\n");
            }
            // From here on the sequence numbers are the same whether or not the formula section
            // above was rendered.
            __builder.AddMarkupContent(37, "\r\n\t\r\n\t");
            // Row of two columns, measured values on the left and impurities on the right,
            // followed by the report paragraph inside the same row.
            __builder.OpenElement(38, "div");
            __builder.AddAttribute(39, "class", "row");
            __builder.AddMarkupContent(40, "\r\n\t\t");
            __builder.OpenElement(41, "div");
            __builder.AddAttribute(42, "class", "col-sm-6");
            __builder.AddMarkupContent(43, "\r\n\t\t\t");
            __builder.AddMarkupContent(44, "<p class=\"h3\">Experimental Values</p>\r\n\t\t\t");
            // Each measured-value group pairs a label with a text box bound by onchange only, so
            // the field changes when the edit is committed rather than per keystroke.
            __builder.OpenElement(45, "div");
            __builder.AddAttribute(46, "class", "form-group row");
            __builder.AddMarkupContent(47, "\r\n\t\t\t\t");
            __builder.AddMarkupContent(48, "<label for=\"expC\" class=\"col-form-label col-sm-2\">C [%]:</label>\r\n\t\t\t\t");
            __builder.OpenElement(49, "input");
            __builder.AddAttribute(50, "type", "text");
            __builder.AddAttribute(51, "class", "form-control col-sm-10");
            __builder.AddAttribute(52, "id", "expC");
            // Shows expC unchanged; the empty default renders an empty box.
            __builder.AddAttribute(53, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(expC));
            // The committed text goes into expC, which ReadExperimental later reads under key C.
            __builder.AddAttribute(54, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder<string>(this, __value =>
            {
                expC = __value;
                return;
            }
            , expC));
            // As with the formula box, the renderer keeps the DOM value in step with expC.
            __builder.SetUpdatesAttributeName("value");
            __builder.CloseElement();
            __builder.AddMarkupContent(55, "\r\n\t\t\t");
            __builder.CloseElement();
            __builder.AddMarkupContent(56, "\r\n\t\t\t");
            __builder.OpenElement(57, "div");
            __builder.AddAttribute(58, "class", "form-group row");
            __builder.AddMarkupContent(59, "\r\n\t\t\t\t");
            __builder.AddMarkupContent(60, "<label for=\"expH\" class=\"col-form-label col-sm-2\">H [%]:</label>\r\n\t\t\t\t");
            // Same pattern for hydrogen, stored in expH and read under key H.
            __builder.OpenElement(61, "input");
            __builder.AddAttribute(62, "type", "text");
            __builder.AddAttribute(63, "class", "form-control col-sm-10");
            __builder.AddAttribute(64, "id", "expH");
            __builder.AddAttribute(65, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(expH));
            __builder.AddAttribute(66, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder<string>(this, __value =>
            {
                expH = __value;
                return;
            }
            , expH));
            __builder.SetUpdatesAttributeName("value");
            __builder.CloseElement();
            __builder.AddMarkupContent(67, "\r\n\t\t\t");
            __builder.CloseElement();
            __builder.AddMarkupContent(68, "\r\n\t\t\t");
            __builder.OpenElement(69, "div");
            __builder.AddAttribute(70, "class", "form-group row");
            __builder.AddMarkupContent(71, "\r\n\t\t\t\t");
            __builder.AddMarkupContent(72, "<label for=\"expN\" class=\"col-form-label col-sm-2\">N [%]:</label>\r\n\t\t\t\t");
            // Same pattern for nitrogen, stored in expN and read under key N.
            __builder.OpenElement(73, "input");
            __builder.AddAttribute(74, "type", "text");
            __builder.AddAttribute(75, "class", "form-control col-sm-10");
            __builder.AddAttribute(76, "id", "expN");
            __builder.AddAttribute(77, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(expN));
            __builder.AddAttribute(78, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder<string>(this, __value =>
            {
                expN = __value;
                return;
            }
            , expN));
            __builder.SetUpdatesAttributeName("value");
            __builder.CloseElement();
            __builder.AddMarkupContent(79, "\r\n\t\t\t");
            __builder.CloseElement();
            __builder.AddMarkupContent(80, "\r\n\r\n\t\t\t");
            __builder.OpenElement(81, "div");
            __builder.AddAttribute(82, "class", "form-group row");
            __builder.AddMarkupContent(83, "\r\n\t\t\t\t");
            __builder.AddMarkupContent(84, "<label for=\"expS\" class=\"col-form-label col-sm-2\">S [%]:</label>\r\n\t\t\t\t");
            // Sulfur comes before fluorine here, while ReadExperimental builds its dictionary with
            // F before S; only the keys, not this order, link a box to its value.
            __builder.OpenElement(85, "input");
            __builder.AddAttribute(86, "type", "text");
            __builder.AddAttribute(87, "class", "form-control col-sm-10");
            __builder.AddAttribute(88, "id", "expS");
            __builder.AddAttribute(89, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(expS));
            __builder.AddAttribute(90, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder<string>(this, __value =>
            {
                expS = __value;
                return;
            }
            , expS));
            __builder.SetUpdatesAttributeName("value");
            __builder.CloseElement();
            __builder.AddMarkupContent(91, "\r\n\t\t\t");
            __builder.CloseElement();
            __builder.AddMarkupContent(92, "\r\n\r\n\t\t\t");
            __builder.OpenElement(93, "div");
            __builder.AddAttribute(94, "class", "form-group row");
            __builder.AddMarkupContent(95, "\r\n\t\t\t\t");
            __builder.AddMarkupContent(96, "<label for=\"expF\" class=\"col-form-label col-sm-2\">F [%]:</label>\r\n\t\t\t\t");
            // Fluorine box, stored in expF and read under key F.
            __builder.OpenElement(97, "input");
            __builder.AddAttribute(98, "type", "text");
            __builder.AddAttribute(99, "class", "form-control col-sm-10");
            __builder.AddAttribute(100, "id", "expF");
            __builder.AddAttribute(101, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(expF));
            __builder.AddAttribute(102, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder<string>(this, __value =>
            {
                expF = __value;
                return;
            }
            , expF));
            __builder.SetUpdatesAttributeName("value");
            __builder.CloseElement();
            __builder.AddMarkupContent(103, "\r\n\t\t\t");
            __builder.CloseElement();
            __builder.AddMarkupContent(104, "\r\n\r\n\t\t\t\r\n");

            // Same length guard as the formula section: for example CH4 shows the deviation list
            // and CO does not.
            if (!String.IsNullOrEmpty(sumFormula) && sumFormula.Length > 2)
            {

                __builder.AddMarkupContent(105, "\t\t\t\t");
                __builder.OpenElement(106, "ul");
                __builder.AddMarkupContent(107, "\r\n");
                // Composes the typed formula alone, with no impurity, and compares it with the
                // five measured values read fresh from the boxes; one li is written per entry of
                // the result.
                foreach (var pair in MolForm.Deviation(MolForm.Composition(sumFormula), ReadExperimental()))
                {

                    // Sequence numbers 108 to 113 repeat per item, like the composition list
                    // above.
                    __builder.AddMarkupContent(108, "\t\t\t\t\t\t");
                    __builder.OpenElement(109, "li");
                    __builder.AddContent(110, pair.Key);
                    __builder.AddContent(111, " [%]: ");
                    __builder.AddContent(112, pair.Value);
                    __builder.CloseElement();
                    __builder.AddMarkupContent(113, "\r\n");
                }
                __builder.AddMarkupContent(114, "\t\t\t\t");
                __builder.CloseElement();
                __builder.AddMarkupContent(115, "\r\n");
            }
            __builder.AddMarkupContent(116, "\t\t");
            // Closes the left column that holds the measured values and the deviation list.
            __builder.CloseElement();
            __builder.AddMarkupContent(117, "\r\n\t\t");
            // Right column: two impurity blocks, each a formula box and Lower, Upper and Step
            // boxes, then the Recalculate button.
            __builder.OpenElement(118, "div");
            __builder.AddAttribute(119, "class", "col-sm-6");
            __builder.AddMarkupContent(120, "\r\n\t\t\t");
            __builder.AddMarkupContent(121, "<p class=\"h3\">Possible Impurities</p>\r\n\t\t\t");
            __builder.AddMarkupContent(122, "<p class=\"h4\">Impurity 1</p>\r\n\t\t\t");
            __builder.OpenElement(123, "div");
            __builder.AddAttribute(124, "class", "form-group row");
            __builder.AddMarkupContent(125, "\r\n\t\t\t\t");
            __builder.AddMarkupContent(126, "<label for=\"imp1Form\" class=\"col-form-label col-sm-2\">Formula</label>\r\n\t\t\t\t");
            // imp1Form starts null; until text is entered here, Recalculate leaves impurity 1 out.
            __builder.OpenElement(127, "input");
            __builder.AddAttribute(128, "type", "text");
            __builder.AddAttribute(129, "class", "form-control col-sm-10");
            __builder.AddAttribute(130, "id", "imp1Form");
            __builder.AddAttribute(131, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(imp1Form));
            // Stored on commit; the first impurity's bounds and step come from the three boxes
            // that follow.
            __builder.AddAttribute(132, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder<string>(this, __value =>
            {
                imp1Form = __value;
                return;
            }
            , imp1Form));
            __builder.SetUpdatesAttributeName("value");
            __builder.CloseElement();
            __builder.AddMarkupContent(133, "\r\n\t\t\t");
            __builder.CloseElement();
            __builder.AddMarkupContent(134, "\r\n\t\t\t");
            // Inner row holding the bounds; each box is bound by onchange like the measured
            // values.
            __builder.OpenElement(135, "div");
            __builder.AddAttribute(136, "class", "row");
            __builder.AddMarkupContent(137, "\r\n\t\t\t\t");
            __builder.OpenElement(138, "div");
            __builder.AddAttribute(139, "class", "form-group row col-sm-6");
            __builder.AddMarkupContent(140, "\r\n\t\t\t\t\t");
            __builder.AddMarkupContent(141, "<label for=\"imp1lower\" class=\"col-form-label col-sm-4\">Lower</label>\r\n\t\t\t\t\t");
            // Lower bound box for impurity 1, starting from the text 0 held in imp1Lower.
            __builder.OpenElement(142, "input");
            __builder.AddAttribute(143, "type", "text");
            __builder.AddAttribute(144, "class", "form-control col-sm-8");
            __builder.AddAttribute(145, "id", "imp1lower");
            // FormatValue shows the stored text as is, so whatever was last committed stays in the
            // box, even text that is not a number.
            __builder.AddAttribute(146, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(imp1Lower));
            __builder.AddAttribute(147, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder<string>(this, __value =>
            {
                imp1Lower = __value;
                return;
            }
            , imp1Lower));
            __builder.SetUpdatesAttributeName("value");
            __builder.CloseElement();
            __builder.AddMarkupContent(148, "\r\n\t\t\t\t");
            __builder.CloseElement();
            __builder.AddMarkupContent(149, "\r\n\t\t\t\t");
            __builder.OpenElement(150, "div");
            __builder.AddAttribute(151, "class", "form-group row col-sm-6");
            __builder.AddMarkupContent(152, "\r\n\t\t\t\t\t");
            __builder.AddMarkupContent(153, "<label for=\"imp1upper\" class=\"col-form-label col-sm-4\">Upper</label>\r\n\t\t\t\t\t");
            // Upper bound box, starting from the text 1 held in imp1Upper.
            __builder.OpenElement(154, "input");
            __builder.AddAttribute(155, "type", "text");
            __builder.AddAttribute(156, "class", "form-control col-sm-8");
            __builder.AddAttribute(157, "id", "imp1upper");
            __builder.AddAttribute(158, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(imp1Upper));
            __builder.AddAttribute(159, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder<string>(this, __value =>
            {
                imp1Upper = __value;
                return;
            }
            , imp1Upper));
            __builder.SetUpdatesAttributeName("value");
            __builder.CloseElement();
            __builder.AddMarkupContent(160, "\r\n\t\t\t\t");
            __builder.CloseElement();
            __builder.AddMarkupContent(161, "\r\n\t\t\t\t");
            __builder.OpenElement(162, "div");
            __builder.AddAttribute(163, "class", "form-group row col-sm-6");
            __builder.AddMarkupContent(164, "\r\n\t\t\t\t\t");
            __builder.AddMarkupContent(165, "<label for=\"imp1step\" class=\"col-form-label col-sm-4\">Step</label>\r\n\t\t\t\t\t");
            // Step box, starting from imp1Step, whose default text comes from formatting 0.1 in
            // the current culture.
            __builder.OpenElement(166, "input");
            __builder.AddAttribute(167, "type", "text");
            __builder.AddAttribute(168, "class", "form-control col-sm-8");
            __builder.AddAttribute(169, "id", "imp1step");
            __builder.AddAttribute(170, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(imp1Step));
            __builder.AddAttribute(171, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder<string>(this, __value =>
            {
                imp1Step = __value;
                return;
            }
            , imp1Step));
            __builder.SetUpdatesAttributeName("value");
            __builder.CloseElement();
            __builder.AddMarkupContent(172, "\r\n\t\t\t\t");
            __builder.CloseElement();
            __builder.AddMarkupContent(173, "\r\n\t\t\t");
            __builder.CloseElement();
            __builder.AddMarkupContent(174, "\r\n\t\t\t");
            // Impurity 2 repeats the impurity 1 layout with its own ids and fields; it can be
            // filled while impurity 1 stays empty.
            __builder.AddMarkupContent(175, "<p class=\"h4\">Impurity 2</p>\r\n\t\t\t");
            __builder.OpenElement(176, "div");
            __builder.AddAttribute(177, "class", "form-group row");
            __builder.AddMarkupContent(178, "\r\n\t\t\t\t");
            __builder.AddMarkupContent(179, "<label for=\"imp2Form\" class=\"col-form-label col-sm-2\">Formula</label>\r\n\t\t\t\t");
            __builder.OpenElement(180, "input");
            __builder.AddAttribute(181, "type", "text");
            __builder.AddAttribute(182, "class", "form-control col-sm-10");
            __builder.AddAttribute(183, "id", "imp2Form");
            __builder.AddAttribute(184, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(imp2Form));
            __builder.AddAttribute(185, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder<string>(this, __value =>
            {
                // A non-empty value here adds impurity 2 to the list Recalculate passes to Solve.
                imp2Form = __value;
                return;
            }
            , imp2Form));
            __builder.SetUpdatesAttributeName("value");
            __builder.CloseElement();
            __builder.AddMarkupContent(186, "\r\n\t\t\t");
            __builder.CloseElement();
            __builder.AddMarkupContent(187, "\r\n\t\t\t");
            __builder.OpenElement(188, "div");
            __builder.AddAttribute(189, "class", "row");
            __builder.AddMarkupContent(190, "\r\n\t\t\t\t");
            __builder.OpenElement(191, "div");
            __builder.AddAttribute(192, "class", "form-group row col-sm-6");
            __builder.AddMarkupContent(193, "\r\n\t\t\t\t\t");
            __builder.AddMarkupContent(194, "<label for=\"imp2lower\" class=\"col-form-label col-sm-4\">Lower</label>\r\n\t\t\t\t\t");
            // Lower, upper and step for impurity 2 are read only when imp2Form is non-empty.
            __builder.OpenElement(195, "input");
            __builder.AddAttribute(196, "type", "text");
            __builder.AddAttribute(197, "class", "form-control col-sm-8");
            __builder.AddAttribute(198, "id", "imp2lower");
            __builder.AddAttribute(199, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(imp2Lower));
            __builder.AddAttribute(200, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder<string>(this, __value =>
            {
                imp2Lower = __value;
                return;
            }
            , imp2Lower));
            __builder.SetUpdatesAttributeName("value");
            __builder.CloseElement();
            __builder.AddMarkupContent(201, "\r\n\t\t\t\t");
            __builder.CloseElement();
            __builder.AddMarkupContent(202, "\r\n\t\t\t\t");
            __builder.OpenElement(203, "div");
            __builder.AddAttribute(204, "class", "form-group row col-sm-6");
            __builder.AddMarkupContent(205, "\r\n\t\t\t\t\t");
            __builder.AddMarkupContent(206, "<label for=\"imp2upper\" class=\"col-form-label col-sm-4\">Upper</label>\r\n\t\t\t\t\t");
            __builder.OpenElement(207, "input");
            __builder.AddAttribute(208, "type", "text");
            __builder.AddAttribute(209, "class", "form-control col-sm-8");
            __builder.AddAttribute(210, "id", "imp2upper");
            __builder.AddAttribute(211, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(imp2Upper));
            __builder.AddAttribute(212, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder<string>(this, __value =>
            {
                imp2Upper = __value;
                return;
            }
            , imp2Upper));
            __builder.SetUpdatesAttributeName("value");
            __builder.CloseElement();
            __builder.AddMarkupContent(213, "\r\n\t\t\t\t");
            __builder.CloseElement();
            __builder.AddMarkupContent(214, "\r\n\t\t\t\t");
            __builder.OpenElement(215, "div");
            __builder.AddAttribute(216, "class", "form-group row col-sm-6");
            __builder.AddMarkupContent(217, "\r\n\t\t\t\t\t");
            __builder.AddMarkupContent(218, "<label for=\"imp2step\" class=\"col-form-label col-sm-4\">Step</label>\r\n\t\t\t\t\t");
            __builder.OpenElement(219, "input");
            __builder.AddAttribute(220, "type", "text");
            __builder.AddAttribute(221, "class", "form-control col-sm-8");
            __builder.AddAttribute(222, "id", "imp2step");
            // Step for impurity 2, defaulting like impurity 1 to the culture-formatted text of
            // 0.1.
            __builder.AddAttribute(223, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(imp2Step));
            __builder.AddAttribute(224, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder<string>(this, __value =>
            {
                imp2Step = __value;
                return;
            }
            , imp2Step));
            __builder.SetUpdatesAttributeName("value");
            __builder.CloseElement();
            __builder.AddMarkupContent(225, "\r\n\t\t\t\t");
            __builder.CloseElement();
            __builder.AddMarkupContent(226, "\r\n\t\t\t");
            __builder.CloseElement();
            __builder.AddMarkupContent(227, "\r\n\t\t\t");
            // An input of type button, so a click only raises onclick and submits nothing.
            __builder.OpenElement(228, "input");
            __builder.AddAttribute(229, "type", "button");
            __builder.AddAttribute(230, "value", "Recalculate");
            // The async handler awaits Recalculate; because it is an EventCallback on this
            // component, the page re-renders once the handler's task yields and again when it
            // completes, on top of the StateHasChanged inside Recalculate.
            __builder.AddAttribute(231, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, async () =>
            {
            await Recalculate();
            }
            ));
            __builder.CloseElement();
            __builder.AddMarkupContent(232, "\r\n\t\t");
            __builder.CloseElement();
            __builder.AddMarkupContent(233, "\r\n\r\n\t\t");
            // Report paragraph, placed after the right column but still inside the row.
            __builder.OpenElement(234, "p");
            __builder.AddMarkupContent(235, "\r\n\t\t\t");
            __builder.OpenElement(236, "span");
            // pre-line keeps the newline characters in output as visible line breaks while
            // collapsing other runs of spaces.
            __builder.AddAttribute(237, "style", "white-space: pre-line");
            // output is empty until the first Recalculate, so this span starts blank.
            __builder.AddContent(238, output);
            __builder.CloseElement();
            __builder.AddMarkupContent(239, "\r\n");
            __builder.CloseElement();
            __builder.AddMarkupContent(240, "\r\n\t");
            // Closes the row; the final CloseElement below ends the outer container.
            __builder.CloseElement();
            __builder.AddMarkupContent(241, "\r\n");
            // Ends the container opened at the top; an unbalanced OpenElement or CloseElement
            // anywhere above would leave the frame tree invalid.
            __builder.CloseElement();
        }
    }
}
