using System.Xml;

namespace Brarovo.UI.AlcoholTurnover
{
	/// <summary>
	/// Методы-расширения для вспомогательной работы с элементами XML
	/// </summary>
	public static class XmlElementExtensions
	{
		/// <summary>
		/// Если в текущем элементе существует дочерний элемент с данным именем, возвращает его.
		/// В противном случае создает новый элемент и возвращает его как результат.
		/// </summary>
		/// <param name="parentElement">Родительский элемент</param>
		/// <param name="elementName">Имя элемента, который необходимо найти/создать</param>
		public static XmlElement FindOrCreateElement(this XmlElement parentElement, string elementName)
		{
			// Пытаемся найти в родительском элементе требуемый элемент
			XmlElement childElement = parentElement.SelectSingleNode(elementName) as XmlElement;
			// Если элемент не найден...
			if (childElement == null)
			{
				// Создаем новый пустой XML элемент
				XmlElement newElement = parentElement.OwnerDocument.CreateElement(elementName);
				// Добавляем его к родительскому
				return parentElement.AppendChild(newElement) as XmlElement;
			}

			return childElement;
		}

		/// <summary>
		/// Создает новый элемент и возвращает его как результат.
		/// </summary>
		/// <param name="parentElement">Родительский элемент</param>
		/// <param name="elementName">Имя элемента, который необходимо создать</param>
		public static XmlElement CreateElement(this XmlElement parentElement, string elementName)
		{
			// Создаем новый пустой XML элемент
			XmlElement newElement = parentElement.OwnerDocument.CreateElement(elementName);
			return parentElement.AppendChild(newElement) as XmlElement;
		}

		/// <summary>
		/// Устанавливает у элемента с именем attributeName значение атрибута elementName равным attributeValue
		/// </summary>
		/// <param name="element">Элемент</param>
		/// <param name="attributeName">Имя атрибута</param>
		/// <param name="attributeValue">Значение аттрибута</param>
		public static void SetElementAttribute(this XmlElement element, string attributeName, string attributeValue)
		{
			if (string.IsNullOrEmpty(attributeName))
				return;

			XmlAttribute attr;

			// Если атрибут уже был определен
			if (element.HasAttribute(attributeName))
			{
				// ...то устанавливаем для него новое значение
				attr = element.GetAttributeNode(attributeName);
			}
			else
			{
				// Создаем атрибут
				attr = element.Attributes.Append(element.OwnerDocument.CreateAttribute(attributeName));
			}

			attr.Value = attributeValue;
		}
	}
}
