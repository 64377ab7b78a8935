/*
 * Picks a template for an IEnumerable<ViewModel> item: more than one element uses
 * MultipleContractsTemplate, while zero or one uses SingleContractTemplate. Match accepts only
 * such enumerables, and Build returns null for anything else.
 */
using System.Collections.Generic;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Norvatec.Mvvm.ViewModels;
using DordaNix.Controls;
using DordaNix.MarkupExtensions;

namespace DordaNix.MarkupExtensions;

public class ContractsDataTemplateSelector : IDataTemplate
{
    public IDataTemplate SingleContractTemplate
    {
        get;
        set;
    }

    public DataTemplate MultipleContractsTemplate
    {
        get;
        set;
    }

    public Control Build(object param)
    {
        if (param is IEnumerable<ViewModel> tab)
        {
            // Count() walks the whole sequence, so a two-item list takes the multiple template and
            // an empty list falls through to the single one.
            if (tab.Count() > 1)
            {
                DataTemplate mTemplate = MultipleContractsTemplate;
                // If the chosen template is unset, the result is null rather than an exception.
                return mTemplate?.Build(param);
            }

            IDataTemplate sTemplate = SingleContractTemplate;
            return sTemplate?.Build(param);
        }

        return null;
    }

    public bool Match(object data)
    {
        return data is IEnumerable<ViewModel>;
    }
}
