/*
 * Generates C# and AXAML source text, either from a hard-coded list of names or from a type's
 * public properties found by reflection. Cenas turns its fixed name list into a GroupBox markup
 * string with one label and one range editor per name, and builds a matching filterable view model
 * text alongside. GetViewModelFor<T> emits a view model class for T, writes it to disk, then calls
 * GetViewModelMapperFor<T>, which emits, writes and returns a mapper, and appends that text to its
 * own result. All generators share the same first-letter casing helpers, and the reflection-based
 * ones share GetTypeName to spell property types.
 */
namespace DordaNix.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Text.RegularExpressions;

    /// <summary>
    /// A helper class to create models and mappers and whatnot
    /// </summary>
    internal static class DumpGameObjectsIntoViewModels
    {
        internal static string Cenas()
        {
            // Semicolons are stripped so each line of the verbatim literal holds a bare name; the
            // literal's own line breaks are what the split below relies on.
            var properties = @"Business
Interference
Patience
Resources".Replace(";", string.Empty);

            string axamlGeneratedFromProps;
            string rowDefinitions;
            // Splitting on any of the three line-ending forms keeps the result the same whatever
            // endings the source file was saved with; here it yields four names. A blank line in
            // the literal would give an empty entry, and the casing helpers would then throw on
            // its first character.
            var propArray = Regex.Split(properties, "\r\n|\r|\n");
            var row = 0;
            var prop = string.Empty;
            string lowerCaseProp;

            var generatedAxaml = new StringBuilder();
            generatedAxaml.AppendLine("<controls:GroupBox");
            generatedAxaml.AppendLine("Header=\"{i18n:Translate PositionalRating, FallBack=Positional Rating}\"");
            generatedAxaml.AppendLine("VerticalAlignment = \"Top\">");

            generatedAxaml.AppendLine("<Grid ");
            generatedAxaml.AppendLine("ColumnDefinitions=\"Auto,*\"");

            // One Auto row per name, e.g. four names give "Auto,Auto,Auto,Auto", covering the row
            // indices 0 to 3 used by both loops below.
            rowDefinitions = string.Join(",", Enumerable.Repeat("Auto", propArray.Length));
            generatedAxaml.AppendLine("RowDefinitions=\"" + rowDefinitions + "\"");
            generatedAxaml.Append(">");

            row = 0;

            foreach (var item in propArray)
            {
                // The capitalized name serves as both translation key and fallback text, e.g.
                // "Business" gives Translate Business, FallBack=Business.
                axamlGeneratedFromProps = CapitalizeCaseFirstLetter(item);
                generatedAxaml.AppendLine("<TextBlock");
                generatedAxaml.AppendLine("Grid.Row=\"" + row + "\"");
                generatedAxaml.AppendLine("Grid.Column=\"0\"");
                generatedAxaml.AppendLine("Text=\"{i18n:Translate " + axamlGeneratedFromProps + ", FallBack=" + axamlGeneratedFromProps + "}\"/>");
                row++;
            }

            // Resetting the counter makes editor i land in the same grid row as label i, with
            // labels in column 0 and editors in column 1.
            row = 0;

            foreach (var item in propArray)
            {
                // Bindings use the capitalized name, matching the public properties emitted in the
                // view model below, e.g. {Binding Patience.Lower} and {Binding Patience.Higher}.
                lowerCaseProp = CapitalizeCaseFirstLetter(item);

                generatedAxaml.AppendLine(string.Empty);
                // Each editor is written on a single line with Append; its 0 to 20 bounds match
                // the default range the generated constructor assigns.
                generatedAxaml.Append("<controls:RangeNumericUpDown");
                generatedAxaml.Append(" Grid.Row=\"" + row + "\"");
                generatedAxaml.Append(" Grid.Column=\"1\"");
                generatedAxaml.Append(" Minimum=\"0\"");
                generatedAxaml.Append(" Maximum=\"20\"");
                generatedAxaml.Append(" LowerValue=\"{Binding " + lowerCaseProp + ".Lower}\"");
                generatedAxaml.Append(" HigherValue=\"{Binding " + lowerCaseProp + ".Higher}\" />");

                row++;
            }

            generatedAxaml.AppendLine(string.Empty);
            generatedAxaml.AppendLine("</Grid>");
            generatedAxaml.AppendLine("</controls:GroupBox>");

            // The view model text uses fixed type, parent and property-group names rather than
            // reflection, so it only fits the names listed above.
            var viewModelTemplate = new StringBuilder();
            var typeName = "RangeValues";
            var parentClassName = "Staff";
            var parentClassPropertyTypename = "ChairmanAttributes";
            var viewModelName = "ChairmanAttributesViewModel ";
            string camelCaseProperty;
            string normalProperty;

            viewModelTemplate.AppendLine("namespace Fmrte.Mvvm.ViewModels.AdvancedSearch.Players");
            viewModelTemplate.AppendLine("{");
            viewModelTemplate.AppendLine(string.Empty);
            viewModelTemplate.AppendLine("internal class " + viewModelName + " : ViewModel, IFilterable<" + parentClassName + ">");
            viewModelTemplate.AppendLine("{");
            // One RangeValues backing field per name, with the first letter lowered, e.g. "private
            // RangeValues business;".
            foreach (var item in propArray)
            {
                prop = LowerCaseFirstLetter(item);
                viewModelTemplate.AppendLine("private " + typeName + " " + prop + ";");
            }
            viewModelTemplate.AppendLine(string.Empty);
            viewModelTemplate.AppendLine("public " + viewModelName + "()");
            viewModelTemplate.AppendLine("{");
            foreach (var item in propArray)
            {
                normalProperty = CapitalizeCaseFirstLetter(item);
                // Every range starts out spanning the whole 0 to 20 scale, so a fresh filter lets
                // every value through its bounds.
                viewModelTemplate.AppendLine("this." + normalProperty + " = new RangeValues { Lower = 0, Higher = 20 };");
            }

            viewModelTemplate.AppendLine("}");
            viewModelTemplate.AppendLine(string.Empty);
            foreach (var item in propArray)
            {
                normalProperty = CapitalizeCaseFirstLetter(item);
                camelCaseProperty = LowerCaseFirstLetter(item);
                // Each public property reads its backing field and writes it through
                // RaiseAndSetIfChanged, so bound editors are notified on change.
                viewModelTemplate.AppendLine("public " + typeName + " " + normalProperty + " { get => this." + camelCaseProperty + "; set => this.RaiseAndSetIfChanged(ref this." + camelCaseProperty + ", value); }");
                viewModelTemplate.AppendLine(string.Empty);
            }

            viewModelTemplate.AppendLine("public IEnumerable<" + parentClassName + "> Filter(IEnumerable<" + parentClassName + "> items)");
            viewModelTemplate.AppendLine("{");
            // The FilterRange calls below are chained onto this expression, each starting on a new
            // line because of the Environment.NewLine prefix.
            viewModelTemplate.AppendLine("items = items");

            foreach (var item in propArray)
            {
                normalProperty = CapitalizeCaseFirstLetter(item);
                // For "Business" this emits ".FilterRange(this.Business, p =>
                // p.ChairmanAttributes.Business)", reading the matching value from the parent's
                // property group.
                viewModelTemplate.Append(Environment.NewLine + ".FilterRange(this." + normalProperty + ", p => p." + parentClassPropertyTypename + "." + normalProperty + ")");
            }

            // The semicolon closes the whole chain after the last FilterRange call.
            viewModelTemplate.AppendLine(";");
            viewModelTemplate.AppendLine(string.Empty);
            viewModelTemplate.AppendLine("return items;");
            viewModelTemplate.AppendLine("}");
            viewModelTemplate.AppendLine("}");
            viewModelTemplate.AppendLine("}");
            // Only the markup text is returned to the caller.
            return generatedAxaml.ToString();
        }

        /// <summary>
        /// Gets the view model for.
        /// </summary>
        /// <typeparam name="T">Any type T</typeparam>
        /// <param name="extraNameSpace">The extra name space.</param>
        /// <param name="includeCommands">if set to <c>true</c> [include commands].</param>
        /// <returns>A string containing the class of the viewModel</returns>
        internal static string GetViewModelFor<T>(string extraNameSpace = "", bool includeCommands = false)
        {
            var type = typeof(T);
            // Keeps properties whose getter and setter are both public, so one declared with a
            // private setter is skipped. The query is lazy and runs again in each loop that
            // enumerates it.
            var publicProperties = type.GetProperties().Where(p => p.CanRead && p.CanWrite && p.GetMethod.IsPublic && p.SetMethod.IsPublic);
            string nameSpace;
            // Null or empty gives the base namespace; otherwise the argument is appended after a
            // dot, e.g. "Players" gives "namespace Fmrte.Mvvm.ViewModels.Players".
            if (string.IsNullOrEmpty(extraNameSpace))
            {
                nameSpace = "namespace Fmrte.Mvvm.ViewModels";
            }
            else
            {
                nameSpace = "namespace Fmrte.Mvvm.ViewModels." + extraNameSpace;
            }

            var viewModelTemplate = new StringBuilder();
            viewModelTemplate.AppendLine(nameSpace);
            viewModelTemplate.AppendLine("{");

            // These usings are emitted inside the namespace and only with commands, because
            // ICommand and CommandHandler appear only in the command blocks.
            if (includeCommands)
            {
                viewModelTemplate.AppendLine("using System.Windows.Input;");
                viewModelTemplate.AppendLine("using Fmrte.Mvvm.Helpers;");
                viewModelTemplate.AppendLine(string.Empty);
            }

            viewModelTemplate.AppendLine("internal class " + type.Name + "ViewModel : ViewModel");
            viewModelTemplate.AppendLine("{");

            foreach (var property in publicProperties)
            {
                // Integer types get their keyword, any other type its full name, e.g. a string
                // property becomes a System.String field.
                var typeName = GetTypeName(property.PropertyType);
                var propertyName = LowerCaseFirstLetter(property.Name);

                viewModelTemplate.AppendLine("private " + typeName + " " + propertyName + ";");
            }

            if (includeCommands)
            {
                viewModelTemplate.AppendLine(string.Empty);
                viewModelTemplate.AppendLine("public " + type.Name + "ViewModel()");
                viewModelTemplate.AppendLine("{");
                // The handlers referenced here are emitted by the later block under the same flag,
                // so the two always appear together.
                viewModelTemplate.AppendLine("this.IncreaseAttributesCommand = new CommandHandler(IncreaseAttributes, true);");
                viewModelTemplate.AppendLine("this.DecreaseAttributesCommand = new CommandHandler(DecreaseAttributes, true);");
                viewModelTemplate.AppendLine("}");
                viewModelTemplate.AppendLine(string.Empty);
                viewModelTemplate.AppendLine("public ICommand IncreaseAttributesCommand { get; private set; }");
                viewModelTemplate.AppendLine(string.Empty);
                viewModelTemplate.AppendLine("public ICommand DecreaseAttributesCommand { get; private set; }");
            }

            viewModelTemplate.AppendLine(string.Empty);

            foreach (var property in publicProperties)
            {
                var typeName = GetTypeName(property.PropertyType);
                var normalProperty = CapitalizeCaseFirstLetter(property.Name);
                var lowerCaseProp = LowerCaseFirstLetter(property.Name);

                viewModelTemplate.AppendLine("public " + typeName + " " + normalProperty);
                viewModelTemplate.AppendLine("{");
                viewModelTemplate.AppendLine("get => this." + lowerCaseProp + ";");
                viewModelTemplate.AppendLine("set => this.RaiseAndSetIfChanged(ref this." + lowerCaseProp + ", value);");
                viewModelTemplate.AppendLine("}");
                viewModelTemplate.AppendLine(string.Empty);
            }

            if (includeCommands)
            {
                // Increase and Decrease pass a step of 1 or -1 with incrementValue true, while
                // SetAllAttributesToValue passes an absolute value with false; all three go
                // through SetValues.
                viewModelTemplate.AppendLine("public void SetAllAttributesToValue(sbyte newValue) => this.SetValues(newValue, false);");
                viewModelTemplate.AppendLine(string.Empty);
                viewModelTemplate.AppendLine("private void IncreaseAttributes() => this.SetValues(1, true);");
                viewModelTemplate.AppendLine(string.Empty);
                viewModelTemplate.AppendLine("private void DecreaseAttributes() => this.SetValues(-1, true);");
                viewModelTemplate.AppendLine(string.Empty);
                viewModelTemplate.AppendLine("private void SetValues(sbyte newValue, bool incrementValue)");
                viewModelTemplate.AppendLine("{");
                foreach (var property in publicProperties)
                {
                    var lowerCaseProperty = LowerCaseFirstLetter(property.Name);

                    // Fields are changed by reference, bypassing the property setters, which is
                    // why a single RaisePropertyChanged(null) call follows the loop instead of one
                    // notification per property.
                    viewModelTemplate.AppendLine("AttributesHelper.SetAttributeValue(ref this." + lowerCaseProperty + ", newValue, incrementValue);");
                }

                viewModelTemplate.AppendLine(string.Empty);
                viewModelTemplate.AppendLine("RaisePropertyChanged(null);");
                viewModelTemplate.AppendLine("}");
            }

            viewModelTemplate.AppendLine("}");
            viewModelTemplate.AppendLine("}");

            // FileMode.Create overwrites any existing file; the relative name resolves against the
            // current working directory. The file holds only the view model, since the mapper text
            // is appended afterwards.
            using (FileStream fs = new FileStream(type.Name + "ViewModel.cs", FileMode.Create))
            {
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    sw.Write(viewModelTemplate.ToString());
                }
            }

            // The mapper writes its own file, so the returned string is the view model text
            // followed by the mapper text.
            viewModelTemplate.AppendLine(GetViewModelMapperFor<T>(extraNameSpace));
            return viewModelTemplate.ToString();
        }

        /// <summary>
        /// Gets the view model mapper for the specific model
        /// </summary>
        /// <typeparam name="T">The type of the model to be generated</typeparam>
        /// <param name="nameSpace">The namespace to be generated</param>
        /// <returns>A string containing the class of the Mapper</returns>
        internal static string GetViewModelMapperFor<T>(string nameSpace = "")
        {
            var type = typeof(T);
            var publicProperties = type.GetProperties().Where(p => p.CanRead && p.CanWrite && p.GetMethod.IsPublic && p.SetMethod.IsPublic);

            // Mirrors the view model rule under a Mappers root, e.g. "Players" gives "namespace
            // Fmrte.Mvvm.Mappers.Players".
            if (!string.IsNullOrEmpty(nameSpace))
            {
                nameSpace = "namespace Fmrte.Mvvm.Mappers." + nameSpace;
            }
            else
            {
                nameSpace = "namespace Fmrte.Mvvm.Mappers";
            }

            var viewModelTemplate = new StringBuilder();

            viewModelTemplate.AppendLine(nameSpace);
            viewModelTemplate.AppendLine("{");
            // These usings are the same whatever namespace argument is given.
            viewModelTemplate.AppendLine("using Fmrte.Framework.GameObjects;");
            viewModelTemplate.AppendLine("using Fmrte.Mvvm.ViewModels.Players;");
            viewModelTemplate.AppendLine(string.Empty);
            viewModelTemplate.AppendLine("internal static class " + type.Name + "Mapper");
            viewModelTemplate.AppendLine("{");

            var modelName = type.Name;
            var viewModelName = modelName + "ViewModel";

            // Copies every selected property from the model into the view model; the model
            // parameter is the type name with its first letter lowered, e.g. Staff gives staff.
            viewModelTemplate.AppendLine("public static void MapFrom(this " + viewModelName + " model, " + modelName + " " + LowerCaseFirstLetter(modelName) + ")");
            viewModelTemplate.AppendLine("{");
            // A null on either side makes the generated method return without copying anything.
            viewModelTemplate.AppendLine("if (model == null || " + LowerCaseFirstLetter(modelName) + " == null)");
            viewModelTemplate.AppendLine("{");
            viewModelTemplate.AppendLine("return;");
            viewModelTemplate.AppendLine("}");
            foreach (var property in publicProperties)
            {
                viewModelTemplate.AppendLine("model." + property.Name + " = " + LowerCaseFirstLetter(modelName) + "." + property.Name + ";");
            }

            viewModelTemplate.AppendLine("}");
            viewModelTemplate.AppendLine(string.Empty);
            // The reverse overload copies view model values back into the model; the two overloads
            // differ only by which type is the extended this parameter.
            viewModelTemplate.AppendLine("public static void MapFrom(this " + modelName + " " + LowerCaseFirstLetter(modelName) + ", " + viewModelName + " model)");
            viewModelTemplate.AppendLine("{");
            viewModelTemplate.AppendLine("if (model == null || " + LowerCaseFirstLetter(modelName) + " == null)");
            viewModelTemplate.AppendLine("{");
            viewModelTemplate.AppendLine("return;");
            viewModelTemplate.AppendLine("}");
            foreach (var property in publicProperties)
            {
                viewModelTemplate.AppendLine(LowerCaseFirstLetter(modelName) + "." + property.Name + " = model." + property.Name + ";");
            }

            viewModelTemplate.AppendLine("}");
            viewModelTemplate.AppendLine("}");
            viewModelTemplate.AppendLine("}");

            // Like the view model file, this overwrites any existing file of the same name in the
            // working directory.
            using (FileStream fs = new FileStream(type.Name + "Mapper.cs", FileMode.Create))
            {
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    sw.Write(viewModelTemplate.ToString());
                }
            }

            return viewModelTemplate.ToString();
        }

        /// <summary>
        /// Uses invariant casing, e.g. "Patience" gives "patience"; an empty name throws on the
        /// first-character access.
        /// </summary>
        private static string LowerCaseFirstLetter(string name)
        {
            return char.ToLowerInvariant(name[0]) + name.Substring(1);
        }

        /// <summary>
        /// Invariant-culture counterpart of the helper above, e.g. "business" gives "Business"; an
        /// empty name throws the same way.
        /// </summary>
        private static string CapitalizeCaseFirstLetter(string name)
        {
            return char.ToUpperInvariant(name[0]) + name.Substring(1);
        }

        /// <summary>
        /// Only sbyte, byte, short and int map to keywords; everything else falls back to FullName,
        /// e.g. bool gives "System.Boolean".
        /// </summary>
        private static string GetTypeName(Type type)
        {
            if (type.Equals(typeof(sbyte)))
            {
                return "sbyte";
            }

            if (type.Equals(typeof(byte)))
            {
                return "byte";
            }

            if (type.Equals(typeof(short)))
            {
                return "short";
            }

            if (type.Equals(typeof(int)))
            {
                return "int";
            }

            return type.FullName;
        }
    }
}
