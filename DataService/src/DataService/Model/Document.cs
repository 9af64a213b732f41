using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataService.Model
{
    /// <summary>
    /// Base row for every document exchanged with the tracking system; subclasses such as WayBill,
    /// Ticket and the reply types share these columns.
    /// </summary>
    public class Document : Entity
    {
        public int UtmDocId { get; set; } // Внутренний номер в УТМ

        public DateTime? ReceivedOn { get; set; } // Дата получения

        public DateTime? SentOn { get; set; } // Дата передачи

        public string OwnerFsrarId { get; set; } // Кому предназначен документ<

        public string ReplyId { get; set; } // Идентификатор квитанции на который пришел ответ (Формит исходящий ответ)

        public string TransportId { get; set; } // Транспортный идентификатор результата обработки документа ввх.. (Формат входящего ответа)

        public DateTime? CreatedOn { get; set; } // РАссчитывается

        public Direction Direction { get; set; } // Направление

        public DocumentType DocumentType { get; set; } // TypeDocument - Тип документа

        public string Number { get; set; } // Номер документа FN_WB

        public string Note { get; set; } // Комментарий

        public string Identity { get; set; } // Идентификатор документа в Базе. Пока вроде не нужен

        public string WbRegId { get; set; }

        public virtual WayBill WayBill { get; set; }

        /// <summary>
        /// Holds the full XML, so the column is left unbounded rather than given a default string
        /// length.
        /// </summary>
        [MaxLength]
        public string Body { get; set; } // XML документа

        public DateTime? UpdatedOn { get; set; } // Дата изменения в нашей базе

        public DocumentStatus Status { get; set; } // Статус

        public string Error { get; set; } // Текст ошибки

        public CompanyInfo Company { get; set; } // Компания для которой запрашивается ответ
        /// <summary>
        /// Nullable, so a document can exist without a company.
        /// </summary>
        [ForeignKey("Company")]
        public int? Company_Id { get; set; }

        public string Comment { get; set; } // Исходный ттн
    }
}
