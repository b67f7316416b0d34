using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System;
using System.Data;
using System.Text;
using LORLANIX.DataAccess.Cache.LookUps;
using System.Globalization;

namespace LORLANIX.ModuleManagement
{
    public class cFieldLookUpZENVAFENTopography : IFieldLookUp
    {
        #region Constructors

        /// <summary>
        /// Construtor base.
        /// </summary>
        /// <param name="commandRunner">CommandRunner com acesso a Base de Dados.</param>
        /// <param name="coreControlDetail">Instância do CoreControlDetail.</param>
        /// <param name="fieldDetail">Instância do FieldDetail.</param>
        /// <param name="fieldLookUpLayout">Instância do FieldLookupLayout.</param>
        public cFieldLookUpZENVAFENTopography(
            CommandRunner commandRunner,
            ICoreControlDetail coreControlDetail,
            IFieldDetail fieldDetail,
            IFieldLookUpLayout fieldLookUpLayout)
        {
            this.commandRunner = commandRunner;

            dataSet = null;

            FieldDetail = fieldDetail;
            FieldLookUpLayout = fieldLookUpLayout;

            CountResultKey = "";

            // Verifica que formato de data utilizar para interagir com a base de dados (Microsoft SQL/Lite)
            dateFormat = cCommonMethods.GetSQLDateFormat(coreControlDetail.Profile.GetProfileElement(eProfileElement.InstitutionType));
        }

        #endregion Constructors

        #region Destructors

        /// <summary>
        /// Destructor base.
        /// </summary>
        ~cFieldLookUpZENVAFENTopography()
        {
            // Chama os métodos de limpeza.
            Dispose(false);
        }

        #endregion Destructors

        #region Interface IImplementation

        /// <summary>
        /// Interface que representa as propriedaes do campo no Módulo/RecordElement.
        /// </summary>
        public IFieldDetail FieldDetail { get; private set; }

        /// <summary>
        /// Interface que representa as propriedaes do LookUp atual.
        /// </summary>
        public IFieldLookUpLayout FieldLookUpLayout { get; private set; }
        
        /// <summary>
        /// Identifica o código da chave identificada na Pesquisa por Count.
        /// </summary>
        public string CountResultKey { get; private set; }

        /// <summary>
        /// Efectua a movimentação de Campos de acordo com o valor atribuído ao campo(ActualValue)
        /// </summary>
        /// <param name="fieldElement">IFieldElement actual.</param>
        public void Fill(IFieldElement fieldElement)
        {
            CountResultKey = "";

            if (FilterLookUp_byKey(fieldElement, fieldElement[eFieldValueKey.System]) != null)
            {
                fieldElement[eFieldValueKey.Display] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.UserCodeColumn].ToString();
                fieldElement[eFieldValueKey.InterfaceOut] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.UserCodeColumn].ToString();
                fieldElement[eFieldValueKey.Validate] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.ValidateCodeColumn].ToString();
                fieldElement[eFieldValueKey.Description] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.UserDescriptionColumn].ToString();
                fieldElement[eFieldValueKey.ValidDesc] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.ValidateDescriptionColumn].ToString();
            }
        }

        /// <summary>
        /// Efectua a procura de registos com base em critérios.
        /// </summary>
        /// <param name="fieldElement">Interface do FieldElement correspondente ao registo actual.</param>
        /// <param name="criteria">Critério a ser pesquisado.</param>
        /// <returns>A tabela correspondente ao resultado da procura.</returns>
        public DataView Find(IFieldElement fieldElement, string criteria)
        {
            CountResultKey = "";

            return FindLookUp(fieldElement, criteria);
        }

        /// <summary>
        /// Chama o metodo para thesauro Interchange.
        /// </summary>
        /// <param name="fieldElement">Interface do FieldElement, contendo todos os valores.</param>
        /// <param name="criteria">Critério a ser pesquisado.</param>
        /// <returns>Valor de interface Out do thesauro Interchange em causa.</returns>
        public string Interchange(IFieldElement fieldElement, string criteria)
        {
            string value = "";

            string commandText = BasicQueryInterchange(fieldElement, criteria);

            if (string.IsNullOrEmpty(commandText))
                return null;

            cCommand command = new cCommand(eCommandType.ParameterizedQuery, commandText, "");

            using(DataSet ds = commandRunner.Execute(command))
            {
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                    value = ds.Tables[0].Rows[0][0].ToString();
            }

            return value;
        }

        /// <summary>
        /// Não implementado, sempre resultará em string.empty.
        /// </summary>
        /// <param name="fieldElement">Interface do FieldElement, contendo todos os valores.</param>
        /// <param name="criteria">Critério a ser pesquisado.</param>
        /// <returns></returns>
        public string ValidationValue(IFieldElement fieldElement, string criteria)
        {
            return "";
        }

        /// <summary>
        /// Conta a quantidade actual de registos de acordo com a pesquisa
        /// </summary>
        /// <param name="fieldElement">Interface do FieldElement ao qual o LookUp está associado.</param>
        /// <param name="criteria">Critério a ser pesquisado.</param>
        /// <returns>-1 se a interface do LookUp for null, caso contrário retorna a quantidade de registos da procura.</returns>
        public int Count(IFieldElement fieldElement, string criteria)
        {
            DataView lookUpView = Find(fieldElement, criteria);

            if (lookUpView == null)
                return -1;

            // Verifica já se o objecto contem apenas 1 registo.
            if (lookUpView.Count == 1)
                CountResultKey = lookUpView[0][0].ToString();

            return lookUpView.Count;
        }

        /// <summary>
        /// Chama o check no LookUp. Retornará sempre True.
        /// </summary>
        /// <param name="fieldElement">O Interface do FieldElement com valores atribuídos.</param>
        /// <returns>Sempre devolve true.</returns>
        public bool Check(IFieldElement fieldElement)
        {
            return true;
        }

        /// <summary>
        /// Obtêm um DataView similar aos resultados retornados pela pesquisa.
        /// </summary>
        /// <param name="fieldElement">Apenas utilizado pelos métodos Stacked</param>
        /// <param name="criteria">Filtro da pesquisa.</param>
        /// <returns>Um DataView com resultados. Caso a consulta seja vazia retornará null.</returns>
        private DataView FindLookUp(IFieldElement fieldElement, string criteria)
        {
            string commandText = BasicQuery(fieldElement, criteria);

            if (string.IsNullOrEmpty(commandText))
                return null;

            cCommand command = new cCommand(eCommandType.ParameterizedQuery, commandText, "");
            dataSet = commandRunner.Execute(command);

            return dataSet == null ? null : FilterLookUp_byUserCode(fieldElement, criteria);
        }

        /// <summary>
        /// Filtra a procura de dados por Ordem de campo.
        /// </summary>
        /// <param name="fieldElement">A Interface do FieldElement (neste caso o valor atribuído ao campo)</param>
        /// <param name="criteria">Filtro pela coluna</param>
        /// <returns>Um DataView ordenado pelo RecordKey (id) e utilizado apenas pelo método Fill.</returns>
        private DataRowView FilterLookUp_byKey(IFieldElement fieldElement, string criteria)
        {
            var cachedQueryFactory = new CachedQueryFactory();
            var cachedLookUps = CachedLookUps.GetInstance();
            var recordsCached = cachedQueryFactory.CreateRecordIdQuery(fieldElement);
            var cachedRow = cachedLookUps.FindByKey(recordsCached);
            dataSet = LORLANIX.DataAccess.Cache.LookUps.CachedLookUpsExt.MapToDataSet(new[] { cachedRow });

            if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                return null;

            // A Procura do valor actual sempre será pelo RecordID.
            DataView matchResultView = new DataView(dataSet.Tables[0]);
            matchResultView.Sort = FieldLookUpLayout.RecordKeyColumn;

            int index = matchResultView.Find(criteria);

            // Verifica se encontrou algum valor.
            if (index < 0)
                return null;

            return matchResultView[index];
        }

        /// <summary>
        /// Filtra a procura de dados por UserCode.
        /// </summary>
        /// <param name="fieldElement">A Interface do FieldElement (neste caso o valor atribuído ao campo)</param>
        /// <param name="criteria">Filtro pela coluna</param>
        /// <returns>Uma DataView ordenada pelo UserCode e utilizado apenas pelos métodos Count e Find.</returns>
        private DataView FilterLookUp_byUserCode(IFieldElement fieldElement, string criteria)
        {
            DataView findResultView = new DataView(dataSet.Tables[0]);
            findResultView.Sort = FieldLookUpLayout.UserCodeColumn;
            findResultView.RowFilter = String.Empty;

            return findResultView;
        }

        /// <summary>
        /// Obtêm a consulta principal que determinará o resultado principal.
        /// </summary>
        /// <param name="fieldElement">O Interface do FieldElement para determinação do módulo e campo.</param>
        /// <param name="criteria">Filtro adicional caso necessário.</param>
        /// <returns>Uma string com o comando em SQL a ser executado na Base de Dados.</returns>
        private string BasicQuery(IFieldElement fieldElement, string criteria)
        {
            StringBuilder query = new StringBuilder();

            query.AppendLine("select v.RecordID, '' as RegionalLink,	'' as HospitalLink, v.UserCode, v.ValidateCode, v.UserDescription, ");
            query.AppendLine($"dbo.ConvertToDateString(v.ValidFrom, {dateFormat}) as ValidFrom, " );
            query.AppendLine($"dbo.ConvertToDateString(v.ValidTo, {dateFormat}) as ValidTo, " );
            query.AppendLine("v.ValidateDescription, v.InterfaceOut, v.LookUpNote ");
            query.AppendLine("from LU_CC_Topographys v ");
            query.AppendLine($"where {cCommonMethods.FormatVarchar(FieldDetail.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture))} between ValidFrom and ValidTo ");

            if (criteria.Replace('%',' ').Trim().Length > 0)
                query.AppendLine($"and (UserDescription like '%{criteria.Replace("'", "''")}%' or UserCode like '%{criteria.Replace("'", "''")}%') ");

            return query.ToString();
        }

        /// <summary>
        /// Obtêm a consulta principal que determinará o resultado principal
        /// </summary>
        /// <param name="criteria">Filtro adicional caso necessário.</param>
        /// <returns>Uma string com o comando em SQL a ser executado na Base de Dados pelo RecordID.</returns>
        private string BasicQuery(string criteria)
        {
            StringBuilder query = new StringBuilder();

            query.AppendLine("select v.RecordID, '' as RegionalLink,	'' as HospitalLink, v.UserCode, v.ValidateCode, v.UserDescription, ");
            query.AppendLine($"dbo.ConvertToDateString(v.ValidFrom, {dateFormat}) as Validfrom, " );
            query.AppendLine($"dbo.ConvertToDateString(v.ValidTo, {dateFormat}) as ValidTo, " );
            query.AppendLine("v.ValidateDescription, v.InterfaceOut, v.LookUpNote ");
            query.AppendLine("from LU_CC_Topographys v ");
            query.AppendLine($"where RecordID = {criteria} ");

            return query.ToString();
        }

        /// <summary>
        /// Obtêm a consulta principal de interchange que determinará o resultado principal
        /// </summary>
        /// <param name="fieldElement">O Interface do FieldElement para determinação do módulo e campo.</param>
        /// <param name="criteria">filtros adicionais caso necessário.</param>
        /// <returns>Uma string com o comando em SQL a ser executado na Base de Dados pelo código de interchange.</returns>
        private string BasicQueryInterchange(IFieldElement fieldElement, string criteria)
        {
            StringBuilder query = new StringBuilder();

            query.AppendLine("select v.RecordID, '' as RegionalLink,	'' as HospitalLink, v.UserCode, v.ValidateCode, v.UserDescription, ");
            query.AppendLine($"dbo.ConvertToDateString(v.ValidFrom, {dateFormat}) as ValidFrom, " );
            query.AppendLine($"dbo.ConvertToDateString(v.ValidTo, {dateFormat}) as ValidTo, " );
            query.AppendLine("v.ValidateDescription, v.InterfaceOut, v.LookUpNote ");
            query.AppendLine("from LU_CC_Topographys v inner join LU_CC_Topographys_Interchange i on v.RecordID = i.RecordID ");
            query.AppendLine($"where {cCommonMethods.FormatVarchar(FieldDetail.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture))} between ValidFrom and ValidTo ");

            if (criteria.Replace('%', ' ').Trim().Length > 0)
                query.AppendLine($"and InterchangeCode = '{criteria.Replace("'", "''")}' ");

            return query.ToString();
        }

        /// <summary>
        /// Liberta os recursos utilizados.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion Interface IImplementation

        #region Private Methods

        /// <summary>
        /// Dispõe as variáveis.
        /// </summary>
        /// <param name="disposing">Indica se é para fazer a limpeza das variáveis.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                FieldDetail = null;
                FieldLookUpLayout = null;

                if (dataSet != null)
                {
                    dataSet.Dispose();
                    dataSet = null;
                }
            }

            disposed = true;
        }

        #endregion Private Methods

        #region Local Variables

        //Variáveis de exucução de consultas que são declaradas em todo o código.
        private CommandRunner commandRunner = null;
        private DataSet dataSet = null;
        string dateFormat = String.Empty;

        private bool disposed = false;

        #endregion
    }
}
