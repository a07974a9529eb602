using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Client.Wpf.BackofficeWindows;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Util;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;

namespace Bralebex.Backoffice.UI.ViewModels;

public partial class ProductPackagingLineDetailVM : ObservableObject
{
    #region Services
    
    private readonly IMessageDialogService _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
    private readonly IProductService _productService = ServiceLocator.GetRequiredService<IProductService>();
    private readonly IProductTypeService _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
    private readonly IUOMService _uomService = ServiceLocator.GetRequiredService<IUOMService>();
    private readonly List<Guid> _excludedProductIds;

    #endregion
    
    #region Window
    
    /// <summary>
    /// Propriedade que armazena a referência para a janela
    /// </summary>
    public Window Window { get; set; }
    
    #endregion

    #region Window Controls
    
    /// <summary>
    /// Evento que solicita o fecho da janela com o resultado da operação
    /// </summary>
    public event Action<bool, ProductPackagingLine?>? RequestClose;

    #endregion

    #region Entities

    private List<ProductType> _productTypes = [];
    private List<UOM> _allUoms = [];
    
    [ObservableProperty] private List<UOM> _uomOptions = [];
    [ObservableProperty] private ProductPackagingLineModel _productPackagingLineModel = new();

    #endregion
    
    #region Properties
    
    public bool IsUOMEnabled => ProductPackagingLineModel.Product is not null;

    #endregion
    
    #region Initialization

    public ProductPackagingLineDetailVM(List<Guid> excludedProductIds, ProductPackagingLine? productPackagingLine = null)
    {
        // The list is kept by reference, so the caller's later changes to it apply to later
        // searches.
        _excludedProductIds = excludedProductIds;
        // Initialization is not awaited, so the constructor returns before the data loads and
        // bindings show the default model until it finishes.
        _ = InitializeAsync(productPackagingLine);
    }

    private async Task InitializeAsync(ProductPackagingLine? productPackagingLine)
    {
        await RefreshDataAsync();
        
        if (productPackagingLine is null)
        {
            ProductPackagingLineModel = new ProductPackagingLineModel();
        }
        else
        {
            ProductPackagingLineModel = new ProductPackagingLineModel(productPackagingLine);
            // The options must be filled before the lookup below, which searches them. A saved
            // unit outside the product's unit category ends up null.
            RefreshUOMOptions();
            ProductPackagingLineModel.UOM = UomOptions.FirstOrDefault(u => u.Id == productPackagingLine.UOMId);
        }
        
        // The handler is attached only after the edit case has set the saved unit, so loading a
        // line does not replace it with the product's default unit. It must be attached to the
        // instance just assigned, because the model object is replaced above.
        ProductPackagingLineModel.PropertyChanged += ProductPackagingLineModel_PropertyChanged;
        // IsUOMEnabled is computed from the model, so its change has to be raised by hand here and
        // on each product change.
        OnPropertyChanged(nameof(IsUOMEnabled));
    }
    
    private void ProductPackagingLineModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(ProductPackagingLineModel.Product))
        {
            RefreshUOMOptions();
            // Choosing a product preselects that product's own unit. Clearing the product empties
            // the options, so the unit becomes null.
            ProductPackagingLineModel.UOM = UomOptions.FirstOrDefault(u => u.Id == ProductPackagingLineModel.Product?.UOMId);
            OnPropertyChanged(nameof(IsUOMEnabled));
        }
    }

    #endregion
    
    #region Data Handling

    private async Task RefreshDataAsync()
    {
        _productTypes = await _productTypeService.GetAllAsync();
        // With a single task, WhenAll is the same as awaiting it. The product types are loaded
        // first, then the units.
        Task refreshAllUOMsTask = RefreshAllUOMs();
        await Task.WhenAll(refreshAllUOMsTask);
    }

    private async Task RefreshAllUOMs()
    {
        _allUoms = await _uomService.GetAllAsync();
    }

    private void RefreshUOMOptions()
    {
        // The options are empty when there is no product, the product has no unit, or its unit is
        // not among the loaded units.
        if (ProductPackagingLineModel.Product == null || !ProductPackagingLineModel.Product.UOMId.HasValue)
        {
            UomOptions = [];
            return;
        }

        // Obter a unidade do produto; a sua categoria define as unidades permitidas
        UOM? productUom = _allUoms.FirstOrDefault(u => u.Id == ProductPackagingLineModel.Product.UOMId);
        if (productUom == null)
        {
            UomOptions = [];
            return;
        }

        UomOptions = _allUoms.Where(u => u.CategoryId == productUom.CategoryId).ToList();
    }
    
    #endregion

    #region Commands
    
    /// <summary>
    /// Abrir uma janela para pesquisa de um produto
    /// </summary>
    /// <returns>Produto selecionado ou nulo</returns>
    private async Task<Product?> ShowProductSearchWindow()
    {
        // Codigos dos tipos de produtos que indicam que o produto é embalagem
        string[] allowedProductTypeCodes = ["consumable", "packingmaterial"];
        // Types without an Id are skipped because the filter reads Id.Value.
        List<ProductType> allowedProductTypes = _productTypes
            .Where(pt => pt.Id is not null && allowedProductTypeCodes.Contains(pt.Code)).ToList();
        
        // Criar filtro
        ProductFilter productFilter = new()
        {
            IsActive = true,
            ProductTypeIds = allowedProductTypes.Select(pt => pt.Id!.Value).ToList(),
            ExcludedIds = _excludedProductIds,
        };
        
        // Abrir janela de pesquisa
        ProductSearchWindow productSearchWindow = new(productFilter)
        {
            // Override some properties
            Owner = Window,
        };
        
        // Tornar a janela MODAL
        bool? result = productSearchWindow.ShowDialog();
        if (!result == true || productSearchWindow.Result is null)
        {
            return null;
        }

        // Obter produto selecionado
        return await _productService.FindByIdAsync(productSearchWindow.Result.Id!.Value, ProductUtil.MinimalIncludes);
    }

    /// <summary>
    /// Comando - abrir um janela para pesquisa de um produto
    /// </summary>
    [RelayCommand]
    private async Task ProductSearch()
    {
        var product = await ShowProductSearchWindow();
        if (product is null)
        {
            return;
        }
        
        // Adicionar produto
        ProductPackagingLineModel.Product = product;
    }

    /// <summary>
    /// Comando - remover o produto da linha de embalagem atual
    /// </summary>
    [RelayCommand]
    private void ProductClear()
    {
        // Setting the product to null raises the product change, which also clears the unit and
        // its options.
        ProductPackagingLineModel.Product = null;
    }

    /// <summary>
    /// Mètodo que valida uma entidade em especifico
    /// </summary>
    /// <param name="productPackagingLine">Entidade a validar</param>
    /// <returns>Valor indicativo se é valida</returns>
    protected bool Validate(ProductPackagingLine productPackagingLine)
    {
        // Validar produto
        if (productPackagingLine.Product is null)
        {
            // Checks run in order: product, quantity, unit. Only the first failure is reported.
            _messageDialogService.Show(
                messageBoxText: "Produto inválido ou vazio",
                caption: "Erro Validação",
                MessageDialogButton.OK,
                MessageDialogIcon.Error);
            return false;
        }
        
        // Validar quantidade
        if (productPackagingLine.Quantity <= 0)
        {
            _messageDialogService.Show(
                messageBoxText: "Quantidade inválida ou vazia",
                caption: "Erro Validação",
                MessageDialogButton.OK,
                MessageDialogIcon.Error);
            return false;
        }

        // Validar unidade
        if (productPackagingLine.UOM is null)
        {
            _messageDialogService.Show(
                messageBoxText: "Unidade inválida ou vazia",
                caption: "Erro Validação",
                MessageDialogButton.OK,
                MessageDialogIcon.Error);
            return false;
        }
        
        return true;
    }
    
    /// <summary>
    /// Comando - guardar a entidade
    /// </summary>
    [RelayCommand]
    private void Save()
    {
        // Obter entidade
        ProductPackagingLine entity = ProductPackagingLineModel.GetEntity();

        // Tentar validar entidade
        if (!Validate(entity))
        {
            // The dialog stays open; Validate has already shown the message.
            return;
        }
        
        // Fechar a janela com o valor verdadeiro
        RequestClose?.Invoke(true, entity);
    }
    
    /// <summary>
    /// Comando - cancelar a operação
    /// </summary>
    [RelayCommand]
    private void Cancel()
    {
        // Fechar a janela com o valor falso
        RequestClose?.Invoke(false, null);
    }
    
    #endregion
}
