using System;

namespace CALDAVIA
{
    /// <summary>
    /// Событие протокола Modbus - транзакция выполнена
    /// </summary>
    public class MdbsCtrlEventsArg : EventArgs
    {
        /// <summary>
        /// тэг формализованного запроса отправленного клиентом 
        /// </summary>
        public int Tag { get; set; }
        /// <summary>
        /// объект ответа на запрос клиента
        /// </summary>
        public object AnswerObject { get; set; }
        /// <summary>
        /// флаг успешного выполнения транзакции
        /// </summary>
        public bool NotError { get; set; }

        /// <summary>
        /// Reports a finished transaction, matched to its request through Tag.
        /// </summary>
        public MdbsCtrlEventsArg(bool notError, int tag, object answer)
        {
            NotError = notError;
            Tag = tag;
            AnswerObject = answer;
        }//
    }//class MdbsCtrlEventsArg
}
