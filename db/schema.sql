-- The tables that WWSobreEE and the programs it calls read and write.
CREATE TABLE IF NOT EXISTS SobreEE (
   EmpresaId                 bigint   NOT NULL,
   SobreEEId                 bigint   NOT NULL,
   SobreEEFecha              date,
   SobreEEFechaHora          timestamp,
   SobreEEXMLGenerado        text,
   SobreEEIdEmisor           bigint,
   SobreEEIdReceptor         bigint,
   SobreEECorreoDestinatario varchar(100),
   SobreEEEnviado            smallint,
   SobreEEACKSobreRecGen     smallint,
   SobreEEACKCFERecGen       smallint,
   SobreEEEstado             char(2),
   SobreEEEnvioError         text,
   SobreEEExterno            smallint NOT NULL DEFAULT 0,
   SobreEEACKSobreEnviado    smallint NOT NULL DEFAULT 0,
   SobreEEACKCFEEnviado      smallint NOT NULL DEFAULT 0,
   SobreEEACKSobreXML        text,
   SobreEEACKCFEXML          text,
   PRIMARY KEY (EmpresaId, SobreEEId)
);

-- The company's outbox: the envelopes waiting to be mailed.
CREATE TABLE IF NOT EXISTS BandejaSalida (
   EmpresaId bigint NOT NULL,
   SobreEEId bigint NOT NULL,
   PRIMARY KEY (EmpresaId, SobreEEId),
   FOREIGN KEY (EmpresaId, SobreEEId) REFERENCES SobreEE ON DELETE CASCADE
);
