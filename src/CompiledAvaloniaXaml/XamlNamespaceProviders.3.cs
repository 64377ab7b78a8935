/*
 * Builds a visual tree: one Grid holding a background Image and fifteen PlayerPosition controls,
 * and returns that Grid as an object. Build creates a typed context and takes the root object from
 * the service provider when one is offered. It then runs the nested populate function, which adds
 * the children in source order and wraps each one in BeginInit/EndInit. Every PlayerPosition reads
 * MinimumValue from the templated parent and gets a two-way TemplateBinding from one named
 * PlayerPositions property to its PositionValue. Placement comes only from alignment and margin,
 * because the Grid declares no rows or columns and all children share its single cell.
 */
namespace CompiledAvaloniaXaml
{
    partial class XamlNamespaceProviders
    {
        /// <summary>
        /// Holds only the static Build entry point and keeps no state of its own, so each call
        /// creates a new Grid and a new set of children.
        /// </summary>
        class PlayerPositionsBuilder
        {
            /// <summary>
            /// A null serviceProvider is accepted: the root-object lookup is skipped and the null
            /// provider is still handed to the context. The result is the Grid typed as object, so
            /// callers must cast it. The Styles type argument only types the context's RootObject,
            /// not what is returned.
            /// </summary>
            public static object Build(global::System.IServiceProvider serviceProvider)
            {
                // The context carries the provider, an array of shared objects whose single entry
                // is the Singleton instance, and the resource URI of this markup. Anything handed
                // the context later, such as the bitmap converter and the child build functions,
                // can reach all three through it.
                var ctx = new XamlIlContext.Context<global::Avalonia.Styling.Styles>(serviceProvider, new object[] {
                    XamlNamespaceProviders.SharedInstances.Singleton,
                }, "avares://DordaNix/Resources/Controls/PlayerPositions.xaml");
                // Without a provider there is nothing to ask for a root object, so RootObject
                // keeps whatever value the context starts with.
                if (serviceProvider != null)
                {
                    // GetService is expected to return null when the provider offers no
                    // IRootObjectProvider. That case is tolerated by the check below rather than
                    // treated as an error.
                    var service = serviceProvider.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                    if (service != null)
                    {
                        // The same variable is reused to hold the provider's root object in place
                        // of the provider service itself.
                        service = ((global::Avalonia.Markup.Xaml.IRootObjectProvider)service).RootObject;
                        // This is a hard cast: a root object that is not a Styles instance throws
                        // InvalidCastException here, while a null root object is simply stored as
                        // null.
                        ctx.RootObject = (global::Avalonia.Styling.Styles)service;
                    }
                }
                // The Grid goes into IntermediateRoot, not RootObject, so the tree built here
                // stays apart from the Styles root. Every child block below reads its parent back
                // from this property.
                ctx.IntermediateRoot = new global::Avalonia.Controls.Grid();
                // rootInstance holds the same Grid as object, so the final EndInit and return
                // refer to it. The BeginInit that follows opens a batch that is closed only after
                // the populate function has added every child.
                object rootInstance = ctx.IntermediateRoot;
                ((global::System.ComponentModel.ISupportInitialize)(rootInstance)).BeginInit();
                // Fills the Grid: it pushes the Grid as the current parent, builds sixteen
                // children in source order, pops the parent and returns the Grid. It is defined
                // here and called exactly once below, between the root's BeginInit and EndInit.
                global::Avalonia.Controls.Grid XamlIlPopulateTrampoline(XamlIlContext.Context<global::Avalonia.Styling.Styles> context)
                {
                    // Reads the parent from the context instead of capturing the local Grid, so it
                    // works on whatever IntermediateRoot holds when the function runs.
                    var parent_0 = (global::Avalonia.Controls.Grid)context.IntermediateRoot;
                    // Paired with the PopParent at the end of this function, so the context's
                    // parent stack is balanced when population finishes. While children are built,
                    // the Grid is the entry that code reading the context sees as the enclosing
                    // parent.
                    context.PushParent(parent_0);
                    // The instance is created outside its build function, so that function only
                    // configures and attaches an existing object. The same pattern repeats for
                    // every child below.
                    global::Avalonia.Controls.Image obj_1 = new global::Avalonia.Controls.Image();
                    // Configures the background image. It is attached to the Grid first, then gets
                    // its Source and its two size bindings, all inside its own BeginInit/EndInit
                    // pair. As the first child added to the Grid, it is drawn beneath all later
                    // siblings that overlap it.
                    global::Avalonia.Controls.Image obj_1_Build(global::System.IServiceProvider provider)
                    {
                        // BeginInit comes before Children.Add, so the image is already marked as
                        // initializing while it is attached and while its properties are set.
                        var obj_2 = obj_1;
                        ((global::System.ComponentModel.ISupportInitialize)(obj_2)).BeginInit();
                        ((global::Avalonia.Controls.Panel)parent_0).Children.Add(obj_2);
                        // The cast only retypes the same image for the property assignments that
                        // follow.
                        var parent_3 = (global::Avalonia.Controls.Image)obj_2;
                        // The image becomes the current parent while its Source is set. The bitmap
                        // converter then receives the context as its ITypeDescriptorContext, with
                        // the invariant culture, and turns the resource path string into a bitmap
                        // assigned to Source.
                        context.PushParent(parent_3);
                        ((global::Avalonia.Controls.Image)parent_3).Source = (global::Avalonia.Media.Imaging.IBitmap)new global::Avalonia.Markup.Xaml.Converters.BitmapTypeConverter().ConvertFrom((global::System.ComponentModel.ITypeDescriptorContext)context, (global::System.Globalization.CultureInfo)global::System.Globalization.CultureInfo.InvariantCulture, (object)"avares://DordaNix/Assets/Pitch/pitch.png");
                        // TemplateBinding ties the image's Height to the Height of the templated
                        // parent. The picture therefore resizes with the control this tree serves,
                        // not with anything inside the Grid.
                        var bindingValue_4 = new global::Avalonia.Data.TemplateBinding(
                        global::Avalonia.Layout.Layoutable.HeightProperty
                        ).ProvideValue();
                        // Bind attaches the provided binding value to the image's Layoutable
                        // HeightProperty. The chained casts only select the Layoutable overload.
                        global::Avalonia.AvaloniaObjectExtensions.Bind((global::Avalonia.Layout.Layoutable)(global::Avalonia.Controls.Image)parent_3, global::Avalonia.Layout.Layoutable.HeightProperty, bindingValue_4);
                        // Width gets the same treatment as Height. With both bound, a templated
                        // parent 400 high and 600 wide gives the image a Height of 400 and a Width
                        // of 600.
                        var bindingValue_5 = new global::Avalonia.Data.TemplateBinding(
                        global::Avalonia.Layout.Layoutable.WidthProperty
                        ).ProvideValue();
                        // Same attachment as for Height, this time targeting WidthProperty.
                        global::Avalonia.AvaloniaObjectExtensions.Bind((global::Avalonia.Layout.Layoutable)(global::Avalonia.Controls.Image)parent_3, global::Avalonia.Layout.Layoutable.WidthProperty, bindingValue_5);
                        // Pops the image, so the Grid is again the top parent entry before the
                        // next sibling is built. Leaving it pushed would make later children see
                        // the image as their enclosing parent.
                        context.PopParent();
                        ((global::System.ComponentModel.ISupportInitialize)(obj_2)).EndInit();
                        // Returns the instance created outside the function. The caller only
                        // stores it in a local, because the real link to the tree was made by
                        // Children.Add.
                        return obj_2;
                    }
                    // The context itself is passed as the IServiceProvider argument.
                    global::Avalonia.Controls.Image obj_6 = obj_1_Build(context);
                    // Each sibling re-reads the Grid from IntermediateRoot into its own local
                    // before its build function runs.
                    var parent_6 = (global::Avalonia.Controls.Grid)context.IntermediateRoot;
                    // The first of fifteen PlayerPosition children. All fifteen get the same two
                    // bindings and differ only in their source property, alignment and margin.
                    global::DordaNix.Controls.PlayerPosition obj_7 = new global::DordaNix.Controls.PlayerPosition();
                    // Order inside each PlayerPosition build: begin init, add to the Grid, bind
                    // MinimumValue, bind PositionValue two-way, set layout, end init. Unlike the
                    // image, no parent is pushed here, because these children have no content of
                    // their own to build.
                    global::DordaNix.Controls.PlayerPosition obj_7_Build(global::System.IServiceProvider provider)
                    {
                        // The local alias is the same object created outside, so configuring it
                        // here configures what the caller later receives.
                        var obj_8 = obj_7;
                        ((global::System.ComponentModel.ISupportInitialize)(obj_8)).BeginInit();
                        ((global::Avalonia.Controls.Panel)parent_6).Children.Add(obj_8);
                        // The templated parent's MinimumValue flows down into the child's
                        // MinimumValueProperty. This binding sets no Mode, so it uses the default
                        // mode, unlike the position binding that follows.
                        var bindingValue_9 = new global::Avalonia.Data.TemplateBinding(
                        global::DordaNix.Controls.PlayerPositions.MinimumValueProperty
                        /*local:PlayerPositions.MinimumValue*/
                        ).ProvideValue();
                        // The target is PlayerPosition's own MinimumValueProperty, while the
                        // source named above belongs to PlayerPositions. These are two classes
                        // with similarly named properties.
                        global::Avalonia.AvaloniaObjectExtensions.Bind((global::DordaNix.Controls.PlayerPosition)obj_8, global::DordaNix.Controls.PlayerPosition.MinimumValueProperty, bindingValue_9);
                        // Mode TwoWay lets the child's PositionValue write back to the parent's GK
                        // property, and lets a change of GK update the child. Without the explicit
                        // Mode, write-back would depend on the default mode.
                        var bindingValue_10 = new global::Avalonia.Data.TemplateBinding(
                        global::DordaNix.Controls.PlayerPositions.GKProperty
                        /*local:PlayerPositions.GK*/
                        ){Mode = global::Avalonia.Data.BindingMode.TwoWay}.ProvideValue();
                        // Source and target properties differ: GK on PlayerPositions feeds
                        // PositionValue on PlayerPosition. This is how one child class serves
                        // every slot.
                        global::Avalonia.AvaloniaObjectExtensions.Bind((global::DordaNix.Controls.PlayerPosition)obj_8, global::DordaNix.Controls.PlayerPosition.PositionValueProperty, bindingValue_10);
                        // Center plus Bottom with margin 0,0,0,25 centres this child horizontally,
                        // with its bottom edge 25 units above the Grid's bottom. That is the
                        // smallest bottom offset of all the children.
                        global::DordaNix.Controls.PlayerPosition parent_11 = obj_8;
                        ((global::Avalonia.Layout.Layoutable)parent_11).HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center;
                        ((global::Avalonia.Layout.Layoutable)parent_11).VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Bottom;
                        ((global::Avalonia.Layout.Layoutable)parent_11).Margin = global::Avalonia.Thickness.Parse("0,0,0,25");
                        ((global::System.ComponentModel.ISupportInitialize)(obj_8)).EndInit();
                        // The returned control is already in the Grid's Children, so the caller's
                        // local is not needed to keep it in the tree.
                        return obj_8;
                    }
                    global::DordaNix.Controls.PlayerPosition obj_12 = obj_7_Build(context);
                    var parent_12 = (global::Avalonia.Controls.Grid)context.IntermediateRoot;
                    global::DordaNix.Controls.PlayerPosition obj_13 = new global::DordaNix.Controls.PlayerPosition();
                    // Builds the child bound to SW, following the same steps as the GK child.
                    global::DordaNix.Controls.PlayerPosition obj_13_Build(global::System.IServiceProvider provider)
                    {
                        var obj_14 = obj_13;
                        ((global::System.ComponentModel.ISupportInitialize)(obj_14)).BeginInit();
                        ((global::Avalonia.Controls.Panel)parent_12).Children.Add(obj_14);
                        var bindingValue_15 = new global::Avalonia.Data.TemplateBinding(
                        global::DordaNix.Controls.PlayerPositions.MinimumValueProperty
                        /*local:PlayerPositions.MinimumValue*/
                        ).ProvideValue();
                        global::Avalonia.AvaloniaObjectExtensions.Bind((global::DordaNix.Controls.PlayerPosition)obj_14, global::DordaNix.Controls.PlayerPosition.MinimumValueProperty, bindingValue_15);
                        // Two-way link between the parent's SW property and this child's
                        // PositionValue.
                        var bindingValue_16 = new global::Avalonia.Data.TemplateBinding(
                        global::DordaNix.Controls.PlayerPositions.SWProperty
                        /*local:PlayerPositions.SW*/
                        ){Mode = global::Avalonia.Data.BindingMode.TwoWay}.ProvideValue();
                        global::Avalonia.AvaloniaObjectExtensions.Bind((global::DordaNix.Controls.PlayerPosition)obj_14, global::DordaNix.Controls.PlayerPosition.PositionValueProperty, bindingValue_16);
                        // Margin 0,0,0,55 places this centred child 55 units up, which is 30 units
                        // above the GK child.
                        global::DordaNix.Controls.PlayerPosition parent_17 = obj_14;
                        ((global::Avalonia.Layout.Layoutable)parent_17).HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center;
                        ((global::Avalonia.Layout.Layoutable)parent_17).VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Bottom;
                        ((global::Avalonia.Layout.Layoutable)parent_17).Margin = global::Avalonia.Thickness.Parse("0,0,0,55");
                        ((global::System.ComponentModel.ISupportInitialize)(obj_14)).EndInit();
                        return obj_14;
                    }
                    global::DordaNix.Controls.PlayerPosition obj_18 = obj_13_Build(context);
                    var parent_18 = (global::Avalonia.Controls.Grid)context.IntermediateRoot;
                    global::DordaNix.Controls.PlayerPosition obj_19 = new global::DordaNix.Controls.PlayerPosition();
                    // Builds the centred child of the 95 row, bound to DC.
                    global::DordaNix.Controls.PlayerPosition obj_19_Build(global::System.IServiceProvider provider)
                    {
                        var obj_20 = obj_19;
                        ((global::System.ComponentModel.ISupportInitialize)(obj_20)).BeginInit();
                        ((global::Avalonia.Controls.Panel)parent_18).Children.Add(obj_20);
                        var bindingValue_21 = new global::Avalonia.Data.TemplateBinding(
                        global::DordaNix.Controls.PlayerPositions.MinimumValueProperty
                        /*local:PlayerPositions.MinimumValue*/
                        ).ProvideValue();
                        global::Avalonia.AvaloniaObjectExtensions.Bind((global::DordaNix.Controls.PlayerPosition)obj_20, global::DordaNix.Controls.PlayerPosition.MinimumValueProperty, bindingValue_21);
                        // The parent's DC property is linked both ways to this child's
                        // PositionValue.
                        var bindingValue_22 = new global::Avalonia.Data.TemplateBinding(
                        global::DordaNix.Controls.PlayerPositions.DCProperty
                        /*local:PlayerPositions.DC*/
                        ){Mode = global::Avalonia.Data.BindingMode.TwoWay}.ProvideValue();
                        global::Avalonia.AvaloniaObjectExtensions.Bind((global::DordaNix.Controls.PlayerPosition)obj_20, global::DordaNix.Controls.PlayerPosition.PositionValueProperty, bindingValue_22);
                        // A bottom offset of 95 is shared with the DL and DR children that follow,
                        // so these three form one horizontal row. Among them, this child takes the
                        // centre.
                        global::DordaNix.Controls.PlayerPosition parent_23 = obj_20;
                        ((global::Avalonia.Layout.Layoutable)parent_23).HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center;
                        ((global::Avalonia.Layout.Layoutable)parent_23).VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Bottom;
                        ((global::Avalonia.Layout.Layoutable)parent_23).Margin = global::Avalonia.Thickness.Parse("0,0,0,95");
                        ((global::System.ComponentModel.ISupportInitialize)(obj_20)).EndInit();
                        return obj_20;
                    }
                    global::DordaNix.Controls.PlayerPosition obj_24 = obj_19_Build(context);
                    var parent_24 = (global::Avalonia.Controls.Grid)context.IntermediateRoot;
                    global::DordaNix.Controls.PlayerPosition obj_25 = new global::DordaNix.Controls.PlayerPosition();
                    // Builds the left-hand child of the 95 row, bound to DL.
                    global::DordaNix.Controls.PlayerPosition obj_25_Build(global::System.IServiceProvider provider)
                    {
                        var obj_26 = obj_25;
                        ((global::System.ComponentModel.ISupportInitialize)(obj_26)).BeginInit();
                        ((global::Avalonia.Controls.Panel)parent_24).Children.Add(obj_26);
                        var bindingValue_27 = new global::Avalonia.Data.TemplateBinding(
                        global::DordaNix.Controls.PlayerPositions.MinimumValueProperty
                        /*local:PlayerPositions.MinimumValue*/
                        ).ProvideValue();
                        global::Avalonia.AvaloniaObjectExtensions.Bind((global::DordaNix.Controls.PlayerPosition)obj_26, global::DordaNix.Controls.PlayerPosition.MinimumValueProperty, bindingValue_27);
                        // The parent's DL property is linked both ways to this child's
                        // PositionValue.
                        var bindingValue_28 = new global::Avalonia.Data.TemplateBinding(
                        global::DordaNix.Controls.PlayerPositions.DLProperty
                        /*local:PlayerPositions.DL*/
                        ){Mode = global::Avalonia.Data.BindingMode.TwoWay}.ProvideValue();
                        global::Avalonia.AvaloniaObjectExtensions.Bind((global::DordaNix.Controls.PlayerPosition)obj_26, global::DordaNix.Controls.PlayerPosition.PositionValueProperty, bindingValue_28);
                        // Thickness.Parse reads the four numbers as left, top, right and bottom.
                        // So 40,0,0,95 with Left alignment puts this child 40 units from the
                        // Grid's left edge and 95 units above its bottom, level with the DC child.
                        global::DordaNix.Controls.PlayerPosition parent_29 = obj_26;
                        ((global::Avalonia.Layout.Layoutable)parent_29).HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Left;
                        ((global::Avalonia.Layout.Layoutable)parent_29).VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Bottom;
                        ((global::Avalonia.Layout.Layoutable)parent_29).Margin = global::Avalonia.Thickness.Parse("40,0,0,95");
                        ((global::System.ComponentModel.ISupportInitialize)(obj_26)).EndInit();
                        return obj_26;
                    }
                    global::DordaNix.Controls.PlayerPosition obj_30 = obj_25_Build(context);
                    var parent_30 = (global::Avalonia.Controls.Grid)context.IntermediateRoot;
                    global::DordaNix.Controls.PlayerPosition obj_31 = new global::DordaNix.Controls.PlayerPosition();
                    // Builds the right-hand child of the 95 row, bound to DR.
                    global::DordaNix.Controls.PlayerPosition obj_31_Build(global::System.IServiceProvider provider)
                    {
                        var obj_32 = obj_31;
                        ((global::System.ComponentModel.ISupportInitialize)(obj_32)).BeginInit();
                        ((global::Avalonia.Controls.Panel)parent_30).Children.Add(obj_32);
                        var bindingValue_33 = new global::Avalonia.Data.TemplateBinding(
                        global::DordaNix.Controls.PlayerPositions.MinimumValueProperty
                        /*local:PlayerPositions.MinimumValue*/
                        ).ProvideValue();
                        global::Avalonia.AvaloniaObjectExtensions.Bind((global::DordaNix.Controls.PlayerPosition)obj_32, global::DordaNix.Controls.PlayerPosition.MinimumValueProperty, bindingValue_33);
                        // The parent's DR property is linked both ways to this child's
                        // PositionValue.
                        var bindingValue_34 = new global::Avalonia.Data.TemplateBinding(
                        global::DordaNix.Controls.PlayerPositions.DRProperty
                        /*local:PlayerPositions.DR*/
                        ){Mode = global::Avalonia.Data.BindingMode.TwoWay}.ProvideValue();
                        global::Avalonia.AvaloniaObjectExtensions.Bind((global::DordaNix.Controls.PlayerPosition)obj_32, global::DordaNix.Controls.PlayerPosition.PositionValueProperty, bindingValue_34);
                        // This mirrors the DL child. Right alignment with margin 0,0,40,95 keeps
                        // it 40 units from the right edge and 95 units up. If the horizontal
                        // alignment changed to Center, the 40-unit right margin would shift it 20
                        // units left of centre instead of pinning it to the side.
                        global::DordaNix.Controls.PlayerPosition parent_35 = obj_32;
                        ((global::Avalonia.Layout.Layoutable)parent_35).HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Right;
                        ((global::Avalonia.Layout.Layoutable)parent_35).VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Bottom;
                        ((global::Avalonia.Layout.Layoutable)parent_35).Margin = global::Avalonia.Thickness.Parse("0,0,40,95");
                        ((global::System.ComponentModel.ISupportInitialize)(obj_32)).EndInit();
                        return obj_32;
                    }
                    global::DordaNix.Controls.PlayerPosition obj_36 = obj_31_Build(context);
                    var parent_36 = (global::Avalonia.Controls.Grid)context.IntermediateRoot;
                    global::DordaNix.Controls.PlayerPosition obj_37 = new global::DordaNix.Controls.PlayerPosition();
                    // Builds the centred child of the 160 row, bound to DMC.
                    global::DordaNix.Controls.PlayerPosition obj_37_Build(global::System.IServiceProvider provider)
                    {
                        var obj_38 = obj_37;
                        ((global::System.ComponentModel.ISupportInitialize)(obj_38)).BeginInit();
                        ((global::Avalonia.Controls.Panel)parent_36).Children.Add(obj_38);
                        var bindingValue_39 = new global::Avalonia.Data.TemplateBinding(
                        global::DordaNix.Controls.PlayerPositions.MinimumValueProperty
                        /*local:PlayerPositions.MinimumValue*/
                        ).ProvideValue();
                        global::Avalonia.AvaloniaObjectExtensions.Bind((global::DordaNix.Controls.PlayerPosition)obj_38, global::DordaNix.Controls.PlayerPosition.MinimumValueProperty, bindingValue_39);
                        // The parent's DMC property is linked both ways to this child's
                        // PositionValue.
                        var bindingValue_40 = new global::Avalonia.Data.TemplateBinding(
                        global::DordaNix.Controls.PlayerPositions.DMCProperty
                        /*local:PlayerPositions.DMC*/
                        ){Mode = global::Avalonia.Data.BindingMode.TwoWay}.ProvideValue();
                        global::Avalonia.AvaloniaObjectExtensions.Bind((global::DordaNix.Controls.PlayerPosition)obj_38, global::DordaNix.Controls.PlayerPosition.PositionValueProperty, bindingValue_40);
                        // Margin 0,0,0,160 opens the second row of three, 65 units above the 95
                        // row. WBL and WBR below share the 160 offset.
                        global::DordaNix.Controls.PlayerPosition parent_41 = obj_38;
                        ((global::Avalonia.Layout.Layoutable)parent_41).HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center;
                        ((global::Avalonia.Layout.Layoutable)parent_41).VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Bottom;
                        ((global::Avalonia.Layout.Layoutable)parent_41).Margin = global::Avalonia.Thickness.Parse("0,0,0,160");
                        ((global::System.ComponentModel.ISupportInitialize)(obj_38)).EndInit();
                        return obj_38;
                    }
                    global::DordaNix.Controls.PlayerPosition obj_42 = obj_37_Build(context);
                    var parent_42 = (global::Avalonia.Controls.Grid)context.IntermediateRoot;
                    global::DordaNix.Controls.PlayerPosition obj_43 = new global::DordaNix.Controls.PlayerPosition();
                    // Builds the left-hand child of the 160 row, bound to WBL.
                    global::DordaNix.Controls.PlayerPosition obj_43_Build(global::System.IServiceProvider provider)
                    {
                        var obj_44 = obj_43;
                        ((global::System.ComponentModel.ISupportInitialize)(obj_44)).BeginInit();
                        ((global::Avalonia.Controls.Panel)parent_42).Children.Add(obj_44);
                        var bindingValue_45 = new global::Avalonia.Data.TemplateBinding(
                        global::DordaNix.Controls.PlayerPositions.MinimumValueProperty
                        /*local:PlayerPositions.MinimumValue*/
                        ).ProvideValue();
                        global::Avalonia.AvaloniaObjectExtensions.Bind((global::DordaNix.Controls.PlayerPosition)obj_44, global::DordaNix.Controls.PlayerPosition.MinimumValueProperty, bindingValue_45);
                        // The parent's WBL property is linked both ways to this child's
                        // PositionValue.
                        var bindingValue_46 = new global::Avalonia.Data.TemplateBinding(
                        global::DordaNix.Controls.PlayerPositions.WBLProperty
                        /*local:PlayerPositions.WBL*/
                        ){Mode = global::Avalonia.Data.BindingMode.TwoWay}.ProvideValue();
                        global::Avalonia.AvaloniaObjectExtensions.Bind((global::DordaNix.Controls.PlayerPosition)obj_44, global::DordaNix.Controls.PlayerPosition.PositionValueProperty, bindingValue_46);
                        // Left alignment with margin 40,0,0,160 uses the same 40-unit side inset
                        // as the 95 row, so the left-hand children line up vertically.
                        global::DordaNix.Controls.PlayerPosition parent_47 = obj_44;
                        ((global::Avalonia.Layout.Layoutable)parent_47).HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Left;
                        ((global::Avalonia.Layout.Layoutable)parent_47).VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Bottom;
                        ((global::Avalonia.Layout.Layoutable)parent_47).Margin = global::Avalonia.Thickness.Parse("40,0,0,160");
                        ((global::System.ComponentModel.ISupportInitialize)(obj_44)).EndInit();
                        return obj_44;
                    }
                    global::DordaNix.Controls.PlayerPosition obj_48 = obj_43_Build(context);
                    var parent_48 = (global::Avalonia.Controls.Grid)context.IntermediateRoot;
                    global::DordaNix.Controls.PlayerPosition obj_49 = new global::DordaNix.Controls.PlayerPosition();
                    // Builds the right-hand child of the 160 row, bound to WBR.
                    global::DordaNix.Controls.PlayerPosition obj_49_Build(global::System.IServiceProvider provider)
                    {
                        var obj_50 = obj_49;
                        ((global::System.ComponentModel.ISupportInitialize)(obj_50)).BeginInit();
                        ((global::Avalonia.Controls.Panel)parent_48).Children.Add(obj_50);
                        var bindingValue_51 = new global::Avalonia.Data.TemplateBinding(
                        global::DordaNix.Controls.PlayerPositions.MinimumValueProperty
                        /*local:PlayerPositions.MinimumValue*/
                        ).ProvideValue();
                        global::Avalonia.AvaloniaObjectExtensions.Bind((global::DordaNix.Controls.PlayerPosition)obj_50, global::DordaNix.Controls.PlayerPosition.MinimumValueProperty, bindingValue_51);
                        // The parent's WBR property is linked both ways to this child's
                        // PositionValue.
                        var bindingValue_52 = new global::Avalonia.Data.TemplateBinding(
                        global::DordaNix.Controls.PlayerPositions.WBRProperty
                        /*local:PlayerPositions.WBR*/
                        ){Mode = global::Avalonia.Data.BindingMode.TwoWay}.ProvideValue();
                        global::Avalonia.AvaloniaObjectExtensions.Bind((global::DordaNix.Controls.PlayerPosition)obj_50, global::DordaNix.Controls.PlayerPosition.PositionValueProperty, bindingValue_52);
                        // Right alignment with margin 0,0,40,160 mirrors the WBL child across the
                        // Grid's centre line.
                        global::DordaNix.Controls.PlayerPosition parent_53 = obj_50;
                        ((global::Avalonia.Layout.Layoutable)parent_53).HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Right;
                        ((global::Avalonia.Layout.Layoutable)parent_53).VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Bottom;
                        ((global::Avalonia.Layout.Layoutable)parent_53).Margin = global::Avalonia.Thickness.Parse("0,0,40,160");
                        ((global::System.ComponentModel.ISupportInitialize)(obj_50)).EndInit();
                        return obj_50;
                    }
                    global::DordaNix.Controls.PlayerPosition obj_54 = obj_49_Build(context);
                    var parent_54 = (global::Avalonia.Controls.Grid)context.IntermediateRoot;
                    global::DordaNix.Controls.PlayerPosition obj_55 = new global::DordaNix.Controls.PlayerPosition();
                    // Builds the centred child of the 220 row, bound to MC.
                    global::DordaNix.Controls.PlayerPosition obj_55_Build(global::System.IServiceProvider provider)
                    {
                        var obj_56 = obj_55;
                        ((global::System.ComponentModel.ISupportInitialize)(obj_56)).BeginInit();
                        ((global::Avalonia.Controls.Panel)parent_54).Children.Add(obj_56);
                        var bindingValue_57 = new global::Avalonia.Data.TemplateBinding(
                        global::DordaNix.Controls.PlayerPositions.MinimumValueProperty
                        /*local:PlayerPositions.MinimumValue*/
                        ).ProvideValue();
                        global::Avalonia.AvaloniaObjectExtensions.Bind((global::DordaNix.Controls.PlayerPosition)obj_56, global::DordaNix.Controls.PlayerPosition.MinimumValueProperty, bindingValue_57);
                        // The parent's MC property is linked both ways to this child's
                        // PositionValue.
                        var bindingValue_58 = new global::Avalonia.Data.TemplateBinding(
                        global::DordaNix.Controls.PlayerPositions.MCProperty
                        /*local:PlayerPositions.MC*/
                        ){Mode = global::Avalonia.Data.BindingMode.TwoWay}.ProvideValue();
                        global::Avalonia.AvaloniaObjectExtensions.Bind((global::DordaNix.Controls.PlayerPosition)obj_56, global::DordaNix.Controls.PlayerPosition.PositionValueProperty, bindingValue_58);
                        // A bottom offset of 220 starts the third row of three, 60 units above the
                        // 160 row. Because the offsets are fixed units rather than proportions,
                        // the rows keep their spacing whatever the Grid's height.
                        global::DordaNix.Controls.PlayerPosition parent_59 = obj_56;
                        ((global::Avalonia.Layout.Layoutable)parent_59).HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center;
                        ((global::Avalonia.Layout.Layoutable)parent_59).VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Bottom;
                        ((global::Avalonia.Layout.Layoutable)parent_59).Margin = global::Avalonia.Thickness.Parse("0,0,0,220");
                        ((global::System.ComponentModel.ISupportInitialize)(obj_56)).EndInit();
                        return obj_56;
                    }
                    global::DordaNix.Controls.PlayerPosition obj_60 = obj_55_Build(context);
                    var parent_60 = (global::Avalonia.Controls.Grid)context.IntermediateRoot;
                    global::DordaNix.Controls.PlayerPosition obj_61 = new global::DordaNix.Controls.PlayerPosition();
                    // Builds the left-hand child of the 220 row, bound to ML.
                    global::DordaNix.Controls.PlayerPosition obj_61_Build(global::System.IServiceProvider provider)
                    {
                        var obj_62 = obj_61;
                        ((global::System.ComponentModel.ISupportInitialize)(obj_62)).BeginInit();
                        ((global::Avalonia.Controls.Panel)parent_60).Children.Add(obj_62);
                        var bindingValue_63 = new global::Avalonia.Data.TemplateBinding(
                        global::DordaNix.Controls.PlayerPositions.MinimumValueProperty
                        /*local:PlayerPositions.MinimumValue*/
                        ).ProvideValue();
                        global::Avalonia.AvaloniaObjectExtensions.Bind((global::DordaNix.Controls.PlayerPosition)obj_62, global::DordaNix.Controls.PlayerPosition.MinimumValueProperty, bindingValue_63);
                        // The parent's ML property is linked both ways to this child's
                        // PositionValue.
                        var bindingValue_64 = new global::Avalonia.Data.TemplateBinding(
                        global::DordaNix.Controls.PlayerPositions.MLProperty
                        /*local:PlayerPositions.ML*/
                        ){Mode = global::Avalonia.Data.BindingMode.TwoWay}.ProvideValue();
                        global::Avalonia.AvaloniaObjectExtensions.Bind((global::DordaNix.Controls.PlayerPosition)obj_62, global::DordaNix.Controls.PlayerPosition.PositionValueProperty, bindingValue_64);
                        // Margin 40,0,0,220 keeps the 40-unit left inset at this row's height.
                        global::DordaNix.Controls.PlayerPosition parent_65 = obj_62;
                        ((global::Avalonia.Layout.Layoutable)parent_65).HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Left;
                        ((global::Avalonia.Layout.Layoutable)parent_65).VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Bottom;
                        ((global::Avalonia.Layout.Layoutable)parent_65).Margin = global::Avalonia.Thickness.Parse("40,0,0,220");
                        ((global::System.ComponentModel.ISupportInitialize)(obj_62)).EndInit();
                        return obj_62;
                    }
                    global::DordaNix.Controls.PlayerPosition obj_66 = obj_61_Build(context);
                    var parent_66 = (global::Avalonia.Controls.Grid)context.IntermediateRoot;
                    global::DordaNix.Controls.PlayerPosition obj_67 = new global::DordaNix.Controls.PlayerPosition();
                    // Builds the right-hand child of the 220 row, bound to MR.
                    global::DordaNix.Controls.PlayerPosition obj_67_Build(global::System.IServiceProvider provider)
                    {
                        var obj_68 = obj_67;
                        ((global::System.ComponentModel.ISupportInitialize)(obj_68)).BeginInit();
                        ((global::Avalonia.Controls.Panel)parent_66).Children.Add(obj_68);
                        var bindingValue_69 = new global::Avalonia.Data.TemplateBinding(
                        global::DordaNix.Controls.PlayerPositions.MinimumValueProperty
                        /*local:PlayerPositions.MinimumValue*/
                        ).ProvideValue();
                        global::Avalonia.AvaloniaObjectExtensions.Bind((global::DordaNix.Controls.PlayerPosition)obj_68, global::DordaNix.Controls.PlayerPosition.MinimumValueProperty, bindingValue_69);
                        // The parent's MR property is linked both ways to this child's
                        // PositionValue.
                        var bindingValue_70 = new global::Avalonia.Data.TemplateBinding(
                        global::DordaNix.Controls.PlayerPositions.MRProperty
                        /*local:PlayerPositions.MR*/
                        ){Mode = global::Avalonia.Data.BindingMode.TwoWay}.ProvideValue();
                        global::Avalonia.AvaloniaObjectExtensions.Bind((global::DordaNix.Controls.PlayerPosition)obj_68, global::DordaNix.Controls.PlayerPosition.PositionValueProperty, bindingValue_70);
                        // Margin 0,0,40,220 keeps the 40-unit right inset at this row's height.
                        global::DordaNix.Controls.PlayerPosition parent_71 = obj_68;
                        ((global::Avalonia.Layout.Layoutable)parent_71).HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Right;
                        ((global::Avalonia.Layout.Layoutable)parent_71).VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Bottom;
                        ((global::Avalonia.Layout.Layoutable)parent_71).Margin = global::Avalonia.Thickness.Parse("0,0,40,220");
                        ((global::System.ComponentModel.ISupportInitialize)(obj_68)).EndInit();
                        return obj_68;
                    }
                    global::DordaNix.Controls.PlayerPosition obj_72 = obj_67_Build(context);
                    var parent_72 = (global::Avalonia.Controls.Grid)context.IntermediateRoot;
                    global::DordaNix.Controls.PlayerPosition obj_73 = new global::DordaNix.Controls.PlayerPosition();
                    // Builds the centred child of the 290 row, bound to AMC.
                    global::DordaNix.Controls.PlayerPosition obj_73_Build(global::System.IServiceProvider provider)
                    {
                        var obj_74 = obj_73;
                        ((global::System.ComponentModel.ISupportInitialize)(obj_74)).BeginInit();
                        ((global::Avalonia.Controls.Panel)parent_72).Children.Add(obj_74);
                        var bindingValue_75 = new global::Avalonia.Data.TemplateBinding(
                        global::DordaNix.Controls.PlayerPositions.MinimumValueProperty
                        /*local:PlayerPositions.MinimumValue*/
                        ).ProvideValue();
                        global::Avalonia.AvaloniaObjectExtensions.Bind((global::DordaNix.Controls.PlayerPosition)obj_74, global::DordaNix.Controls.PlayerPosition.MinimumValueProperty, bindingValue_75);
                        // The parent's AMC property is linked both ways to this child's
                        // PositionValue.
                        var bindingValue_76 = new global::Avalonia.Data.TemplateBinding(
                        global::DordaNix.Controls.PlayerPositions.AMCProperty
                        /*local:PlayerPositions.AMC*/
                        ){Mode = global::Avalonia.Data.BindingMode.TwoWay}.ProvideValue();
                        global::Avalonia.AvaloniaObjectExtensions.Bind((global::DordaNix.Controls.PlayerPosition)obj_74, global::DordaNix.Controls.PlayerPosition.PositionValueProperty, bindingValue_76);
                        // A bottom offset of 290 starts the fourth row of three, 70 units above
                        // the 220 row.
                        global::DordaNix.Controls.PlayerPosition parent_77 = obj_74;
                        ((global::Avalonia.Layout.Layoutable)parent_77).HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center;
                        ((global::Avalonia.Layout.Layoutable)parent_77).VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Bottom;
                        ((global::Avalonia.Layout.Layoutable)parent_77).Margin = global::Avalonia.Thickness.Parse("0,0,0,290");
                        ((global::System.ComponentModel.ISupportInitialize)(obj_74)).EndInit();
                        return obj_74;
                    }
                    global::DordaNix.Controls.PlayerPosition obj_78 = obj_73_Build(context);
                    var parent_78 = (global::Avalonia.Controls.Grid)context.IntermediateRoot;
                    global::DordaNix.Controls.PlayerPosition obj_79 = new global::DordaNix.Controls.PlayerPosition();
                    // Builds the left-hand child of the 290 row, bound to AML.
                    global::DordaNix.Controls.PlayerPosition obj_79_Build(global::System.IServiceProvider provider)
                    {
                        var obj_80 = obj_79;
                        ((global::System.ComponentModel.ISupportInitialize)(obj_80)).BeginInit();
                        ((global::Avalonia.Controls.Panel)parent_78).Children.Add(obj_80);
                        var bindingValue_81 = new global::Avalonia.Data.TemplateBinding(
                        global::DordaNix.Controls.PlayerPositions.MinimumValueProperty
                        /*local:PlayerPositions.MinimumValue*/
                        ).ProvideValue();
                        global::Avalonia.AvaloniaObjectExtensions.Bind((global::DordaNix.Controls.PlayerPosition)obj_80, global::DordaNix.Controls.PlayerPosition.MinimumValueProperty, bindingValue_81);
                        // The parent's AML property is linked both ways to this child's
                        // PositionValue.
                        var bindingValue_82 = new global::Avalonia.Data.TemplateBinding(
                        global::DordaNix.Controls.PlayerPositions.AMLProperty
                        /*local:PlayerPositions.AML*/
                        ){Mode = global::Avalonia.Data.BindingMode.TwoWay}.ProvideValue();
                        global::Avalonia.AvaloniaObjectExtensions.Bind((global::DordaNix.Controls.PlayerPosition)obj_80, global::DordaNix.Controls.PlayerPosition.PositionValueProperty, bindingValue_82);
                        // Margin 40,0,0,290 places this child at the left inset of the 290 row.
                        global::DordaNix.Controls.PlayerPosition parent_83 = obj_80;
                        ((global::Avalonia.Layout.Layoutable)parent_83).HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Left;
                        ((global::Avalonia.Layout.Layoutable)parent_83).VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Bottom;
                        ((global::Avalonia.Layout.Layoutable)parent_83).Margin = global::Avalonia.Thickness.Parse("40,0,0,290");
                        ((global::System.ComponentModel.ISupportInitialize)(obj_80)).EndInit();
                        return obj_80;
                    }
                    global::DordaNix.Controls.PlayerPosition obj_84 = obj_79_Build(context);
                    var parent_84 = (global::Avalonia.Controls.Grid)context.IntermediateRoot;
                    global::DordaNix.Controls.PlayerPosition obj_85 = new global::DordaNix.Controls.PlayerPosition();
                    // Builds the right-hand child of the 290 row, bound to AMR.
                    global::DordaNix.Controls.PlayerPosition obj_85_Build(global::System.IServiceProvider provider)
                    {
                        var obj_86 = obj_85;
                        ((global::System.ComponentModel.ISupportInitialize)(obj_86)).BeginInit();
                        ((global::Avalonia.Controls.Panel)parent_84).Children.Add(obj_86);
                        var bindingValue_87 = new global::Avalonia.Data.TemplateBinding(
                        global::DordaNix.Controls.PlayerPositions.MinimumValueProperty
                        /*local:PlayerPositions.MinimumValue*/
                        ).ProvideValue();
                        global::Avalonia.AvaloniaObjectExtensions.Bind((global::DordaNix.Controls.PlayerPosition)obj_86, global::DordaNix.Controls.PlayerPosition.MinimumValueProperty, bindingValue_87);
                        // The parent's AMR property is linked both ways to this child's
                        // PositionValue.
                        var bindingValue_88 = new global::Avalonia.Data.TemplateBinding(
                        global::DordaNix.Controls.PlayerPositions.AMRProperty
                        /*local:PlayerPositions.AMR*/
                        ){Mode = global::Avalonia.Data.BindingMode.TwoWay}.ProvideValue();
                        global::Avalonia.AvaloniaObjectExtensions.Bind((global::DordaNix.Controls.PlayerPosition)obj_86, global::DordaNix.Controls.PlayerPosition.PositionValueProperty, bindingValue_88);
                        // Margin 0,0,40,290 places this child at the right inset of the 290 row.
                        global::DordaNix.Controls.PlayerPosition parent_89 = obj_86;
                        ((global::Avalonia.Layout.Layoutable)parent_89).HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Right;
                        ((global::Avalonia.Layout.Layoutable)parent_89).VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Bottom;
                        ((global::Avalonia.Layout.Layoutable)parent_89).Margin = global::Avalonia.Thickness.Parse("0,0,40,290");
                        ((global::System.ComponentModel.ISupportInitialize)(obj_86)).EndInit();
                        return obj_86;
                    }
                    global::DordaNix.Controls.PlayerPosition obj_90 = obj_85_Build(context);
                    var parent_90 = (global::Avalonia.Controls.Grid)context.IntermediateRoot;
                    global::DordaNix.Controls.PlayerPosition obj_91 = new global::DordaNix.Controls.PlayerPosition();
                    // Builds the last child, bound to ST, which stands alone at the top of the
                    // arrangement.
                    global::DordaNix.Controls.PlayerPosition obj_91_Build(global::System.IServiceProvider provider)
                    {
                        var obj_92 = obj_91;
                        ((global::System.ComponentModel.ISupportInitialize)(obj_92)).BeginInit();
                        ((global::Avalonia.Controls.Panel)parent_90).Children.Add(obj_92);
                        var bindingValue_93 = new global::Avalonia.Data.TemplateBinding(
                        global::DordaNix.Controls.PlayerPositions.MinimumValueProperty
                        /*local:PlayerPositions.MinimumValue*/
                        ).ProvideValue();
                        global::Avalonia.AvaloniaObjectExtensions.Bind((global::DordaNix.Controls.PlayerPosition)obj_92, global::DordaNix.Controls.PlayerPosition.MinimumValueProperty, bindingValue_93);
                        // The parent's ST property is linked both ways to this child's
                        // PositionValue.
                        var bindingValue_94 = new global::Avalonia.Data.TemplateBinding(
                        global::DordaNix.Controls.PlayerPositions.STProperty
                        /*local:PlayerPositions.ST*/
                        ){Mode = global::Avalonia.Data.BindingMode.TwoWay}.ProvideValue();
                        global::Avalonia.AvaloniaObjectExtensions.Bind((global::DordaNix.Controls.PlayerPosition)obj_92, global::DordaNix.Controls.PlayerPosition.PositionValueProperty, bindingValue_94);
                        // Margin 0,0,0,360 is the largest bottom offset, 70 units above the 290
                        // row. Being added last, this child is drawn above every earlier sibling
                        // it overlaps.
                        global::DordaNix.Controls.PlayerPosition parent_95 = obj_92;
                        ((global::Avalonia.Layout.Layoutable)parent_95).HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center;
                        ((global::Avalonia.Layout.Layoutable)parent_95).VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Bottom;
                        ((global::Avalonia.Layout.Layoutable)parent_95).Margin = global::Avalonia.Thickness.Parse("0,0,0,360");
                        ((global::System.ComponentModel.ISupportInitialize)(obj_92)).EndInit();
                        return obj_92;
                    }
                    // With this call all sixteen children are in the Grid, in the order they were
                    // built.
                    global::DordaNix.Controls.PlayerPosition obj_96 = obj_91_Build(context);
                    // Removes the Grid pushed at the start, leaving the context's parent stack as
                    // it was before population.
                    context.PopParent();
                    // Casts the object back to Grid. It is the same instance stored in
                    // IntermediateRoot.
                    return (global::Avalonia.Controls.Grid)rootInstance;
                }
                // The returned Grid is ignored here because rootInstance already refers to it. The
                // root's EndInit runs only after this call, so the whole tree is attached before
                // the root's initialization batch closes.
                XamlIlPopulateTrampoline(ctx);
                ((global::System.ComponentModel.ISupportInitialize)(rootInstance)).EndInit();
                // Returns the populated Grid as object.
                return rootInstance;
            }
        }
    }
}
