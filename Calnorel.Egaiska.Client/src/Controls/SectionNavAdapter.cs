using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.Controls
{
    /// <summary>
    /// Содержит <see cref="Section"/>, и 
    /// организует смену блоков при взаимодействии с элементами sectionNavigator
    /// </summary>
    /// <typeparam name="T">Класс, представляющий элемент навигации</typeparam>
    public class SectionNavAdapter<T> where T : class
    {
        #region Public Props

        /// <summary>
        /// Компонент навигации
        /// </summary>
        public Control Navigator { get; set; }

        /// <summary>
        /// Карта соответствия блока и элемента навигации
        /// </summary>
        protected IDictionary<T, Section> Mapping { get; } = new Dictionary<T, Section>();

        /// <summary>
        /// Отдает на работу <see cref="SectionNavAdapter{T}"/> <see cref="Section"/>, 
        /// которые должны быть карированы с помощью данного класса
        /// </summary>
        public SectionManager SectionManager { get; set; }

        #endregion

        #region Public methods

        /// <summary>
        /// Вызывается при вызове <see cref="SectionNavAdapter{T}.SelectElement"/>
        /// </summary>
        public event EventHandler<AdapterSectionChangedEventArgs<T>> SectionChanged;

        /// <summary>
        /// Сопоставить блок и элемент навигации
        /// </summary>
        /// <param name="element">В данном случае это <c>TreeNode</c></param>
        /// <param name="section">Нужен, чтобы менять блоки по событиям в компоненте навигации</param>
        public void Map(T element, Section section)
        {
            // Dictionary.Add throws ArgumentException if the element is already mapped. A section
            // may be mapped from several elements, but lookups by section return only the first
            // match.
            Mapping.Add(element, section);
        }

        /// <summary>
        /// Отменить привязку блока к элементу навигации
        /// </summary>
        /// <param name="section">Элемент, для которого нужно отменить привязку</param>
        public void Unmap(Section section)
        {
            // GetElement throws InvalidOperationException for an unmapped section, so unmapping an
            // unknown section fails rather than doing nothing.
            var element = GetElement(section);
            Mapping.Remove(element);
        }

        /// <summary>
        /// Выести блок, который привязан к элементу навигации
        /// </summary>
        /// <param name="element">Элемент навигации, блок которого нужно вывести</param>
        public void Select(T element)
        {
            if (ReferenceEquals(element, null))
            {
                throw new ArgumentNullException(nameof(element));
            }

            // The indexer throws KeyNotFoundException for an unmapped element. SectionManager must
            // be set and must hold the section, or ShowSection throws.
            var section = Mapping[element];

            SectionManager.ShowSection(section);
        }

        /// <summary>
        /// Выбрать элемент, с которым связан этот блок. Наружу передается событием
        /// </summary>
        public void SelectElement(Section section)
        {
            if (section == null)
            {
                throw new ArgumentNullException(nameof(section));
            }

            // This does not show the section. It only raises SectionChanged so a listener can
            // select the element. It throws if the section is unmapped.
            var pair = Mapping.First(x => ReferenceEquals(x.Value, section));
            SectionChanged?.Invoke(this, new AdapterSectionChangedEventArgs<T>
            {
                Section = section,
                Element = pair.Key
            });
        }

        /// <summary>
        /// Возвращает объект элемента навигации по <see cref="Section"/>
        /// </summary>
        /// <param name="section">Блок</param>
        /// <returns>Связанный управляющий элемент навигации</returns>
        public T GetElement(Section section)
        {
            if (section == null)
            {
                throw new ArgumentNullException(nameof(section));
            }

            return Mapping.First(x => ReferenceEquals(x.Value, section)).Key;
        }

        /// <summary>
        /// Возвращает объект <see cref="Section"/> по управляющему элементу навигации
        /// </summary>
        /// <param name="element">Управляющий элемент навигации</param>
        /// <returns>Связанный блок</returns>
        public Section GetSection(T element)
        {
            if (element == null)
            {
                throw new ArgumentNullException(nameof(element));
            }

            // This matches by reference, not by the dictionary's key equality, so an equal but
            // distinct element is not found.
            return Mapping.First(x => ReferenceEquals(x.Key, element)).Value;
        }

        #endregion

    }
}
