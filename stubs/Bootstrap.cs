// Stand-in for the Bootstrap tag helpers of the ABP MVC UI packages, which no registry here serves:
// the form attributes, the form content rendered from a view model's attributes, and the modal.
using System.Text.Encodings.Web;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.DataAnnotations;
using Microsoft.AspNetCore.Mvc.ModelBinding.Metadata;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap
{
    public class AbpAspNetCoreMvcUiBootstrapModule : AbpModule
    {
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ReadOnlyInput : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class TextArea : Attribute
    {
        public int Rows { get; set; }
    }

    public enum AbpFormControlSize
    {
        Default,
        Small,
        Large
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class FormControlSize(AbpFormControlSize size) : Attribute
    {
        public AbpFormControlSize Size { get; } = size;
    }

    /// <summary>
    /// Renders a field for each property of the model: hidden, read-only, a text area, a select for
    /// an enum, or an input, each with its localized [Display] name as label.
    /// </summary>
    [HtmlTargetElement("abp-form-content", TagStructure = TagStructure.WithoutEndTag)]
    public class AbpFormContentTagHelper(
        IStringLocalizerFactory localizerFactory,
        IOptions<MvcDataAnnotationsLocalizationOptions> localizationOptions) : TagHelper
    {
        /// <summary>
        /// This stub takes the model on abp-form-content itself; in ABP the enclosing
        /// abp-dynamic-form carries abp-model, and abp-form-content only marks where the generated
        /// fields go.
        /// </summary>
        [HtmlAttributeName("abp-model")]
        public ModelExpression Model { get; set; }

        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            output.TagName = null;
            foreach (var property in Model.ModelExplorer.Properties)
            {
                var metadata = property.Metadata;
                var attributes = ((DefaultModelMetadata)metadata).Attributes.PropertyAttributes;
                var name = string.IsNullOrEmpty(Model.Name) ? metadata.PropertyName : Model.Name + "." + metadata.PropertyName;
                var id = name.Replace('.', '_');
                var field = $"id=\"{id}\" name=\"{name}\"";
                var value = property.Model is DateTime time ? time.ToString("yyyy-MM-ddTHH:mm") : property.Model?.ToString();
                if (attributes.OfType<HiddenInputAttribute>().Any())
                {
                    output.Content.AppendHtml($"<input type=\"hidden\" {field} value=\"{Encode(value)}\" />");
                    continue;
                }

                var size = attributes.OfType<FormControlSize>().FirstOrDefault()?.Size switch
                {
                    AbpFormControlSize.Small => " form-control-sm",
                    AbpFormControlSize.Large => " form-control-lg",
                    _ => ""
                };
                string control;
                if (attributes.OfType<TextArea>().FirstOrDefault() is { } textArea)
                {
                    control = $"<textarea class=\"form-control{size}\" {field} rows=\"{textArea.Rows}\">{Encode(value)}</textarea>";
                }
                else if (metadata.IsEnum)
                {
                    var localizer = localizationOptions.Value.DataAnnotationLocalizerProvider(metadata.ContainerType!, localizerFactory);
                    var options = Enum.GetNames(metadata.UnderlyingOrModelType).Select(n =>
                    {
                        var text = localizer[$"Enum:{metadata.UnderlyingOrModelType.Name}.{n}"];
                        return $"<option value=\"{n}\"{(n == value ? " selected" : "")}>{Encode(text.ResourceNotFound ? n : text.Value)}</option>";
                    });
                    control = $"<select class=\"form-select{size}\" {field}>{string.Concat(options)}</select>";
                }
                else
                {
                    // A bool property gets a text input here, where ABP's dynamic form renders a
                    // checkbox.
                    var type = metadata.UnderlyingOrModelType == typeof(DateTime) ? "datetime-local" : "text";
                    var readOnly = attributes.OfType<ReadOnlyInput>().Any() ? " readonly" : "";
                    control = $"<input type=\"{type}\" class=\"form-control{size}\" {field} value=\"{Encode(value)}\"{readOnly} />";
                }

                output.Content.AppendHtml($"<div class=\"mb-3\"><label class=\"form-label\" for=\"{id}\">{Encode(metadata.DisplayName ?? metadata.PropertyName)}</label>{control}</div>");
            }
        }

        private static string Encode(string? value) => HtmlEncoder.Default.Encode(value ?? "");
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Modal
{
    /// <summary>
    /// A Bootstrap modal around its content, with a title, and Cancel and Save (submit) buttons.
    /// </summary>
    [HtmlTargetElement("abp-modal")]
    public class AbpModalTagHelper : TagHelper
    {
        /// <summary>
        /// In ABP the title and buttons come from abp-modal-header and abp-modal-footer tags inside
        /// abp-modal; this stub takes them as attributes and wraps all inner content as the body.
        /// </summary>
        public string Title { get; set; }

        public string SaveText { get; set; }

        public string CancelText { get; set; }

        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            var encoder = HtmlEncoder.Default;
            output.TagName = "div";
            output.Attributes.SetAttribute("class", "modal fade");
            output.Attributes.SetAttribute("tabindex", "-1");
            output.PreContent.SetHtmlContent(
                $"<div class=\"modal-dialog\"><div class=\"modal-content\"><div class=\"modal-header\"><h5 class=\"modal-title\">{encoder.Encode(Title)}</h5>" +
                "<button type=\"button\" class=\"btn-close\" data-bs-dismiss=\"modal\"></button></div><div class=\"modal-body\">");
            output.PostContent.SetHtmlContent(
                $"</div><div class=\"modal-footer\"><button type=\"button\" class=\"btn btn-secondary\" data-bs-dismiss=\"modal\">{encoder.Encode(CancelText)}</button>" +
                $"<button type=\"submit\" class=\"btn btn-primary\">{encoder.Encode(SaveText)}</button></div></div></div>");
        }
    }
}
