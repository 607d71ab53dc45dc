/*
 * Maps an InfoType message kind to a WPF brush for binding text colour: Info becomes green, Error
 * red, and Warning or any other value black; converting back throws.
 */
namespace BrareLix;
using System;
using System.Windows.Media;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using BrareLix.Models;

/// <summary>
/// Класс, устанавливающий цвет шрифта пути в соответствии с типом сообщения
/// </summary>
public class MyValueConverter : IValueConverter
{
	public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
	{
		// Unboxing throws if the bound value is null or is not an InfoType.
		var infoType = (InfoType) value;
		return infoType switch
		{
			InfoType.Info => Brushes.Green,
			InfoType.Error => Brushes.Red,
			InfoType.Warning => Brushes.Black,
			_ => Brushes.Black
		};
	}

	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
	{
		throw new NotImplementedException();
	}
}
